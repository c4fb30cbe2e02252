/*
 * Converts two kinds of enhanced list views, commitments and commitment items, into their return
 * DTOs through two ToDTO overloads chosen by the receiver type. Each overload walks the list in
 * enumeration order, builds one item DTO per row and adds it to the return DTO's Items. A null
 * list returns a new, empty return DTO rather than null. The total count is taken from the list's
 * TotalRowCount, not from the number of rows added.
 */
using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories.DTO
{
    public static class JCMCommitmentListExtentions
    {
        public static JCMCommitmentListReturnDTO ToDTO(this Sage.ALLAREL.dbo.JCM_MASTER__COMMITMENT_ListView.EnhancedList enhancedList)
        {
            var commitmentList = new JCMCommitmentListReturnDTO();

            if (enhancedList != null)
            {
                // TotalRecordCount is set only when the list is not null. Otherwise it keeps the
                // return DTO's default.
                commitmentList.TotalRecordCount = enhancedList.TotalRowCount;

                foreach (Sage.ALLAREL.dbo.JCM_MASTER__COMMITMENT_ListView row in enhancedList)
                {
                    // Most properties map to a view column of the same name. The row's _Id becomes
                    // ID, and CommittedToJC and ReleaseToAccounting read columns spelled
                    // CommittedtoJC and ReleasetoAccounting, so a rename on either side must keep
                    // these pairs in step.
                    JCMCommitmentListItemDTO dto = new JCMCommitmentListItemDTO()
                    {
                        ID = row._Id,
                        Amount_Being_Retained = row.Amount_Being_Retained,
                        Amount_Invoiced = row.Amount_Invoiced,
                        ApprovedCommitmentChanges = row.ApprovedCommitmentChanges,
                        Commitment = row.Commitment,
                        CommitmentType = row.CommitmentType,
                        Date = row.Date,
                        Description = row.Description,
                        Extra = row.Extra,
                        Job = row.Job,
                        JobName = row.JobName,
                        OnHold = row.OnHold,
                        OriginalContractAmount = row.OriginalContractAmount,
                        PendingCommitmentChanges = row.PendingCommitmentChanges,
                        Status = row.Status,
                        StatusNumber = row.StatusNumber,
                        TotalCommitment = row.TotalCommitment,
                        Vendor = row.Vendor,
                        VendorName = row.VendorName,
                        Closed = row.Closed,
                        CommittedToJC = row.CommittedtoJC,
                        ReleaseToAccounting = row.ReleasetoAccounting
                    };
                    // Adding assumes Items is already a list on the new return DTO, because this
                    // method does not create it.
                    commitmentList.Items.Add(dto);
                }
            }
            return commitmentList;
        }

        /// <summary>
        /// Item-level counterpart of the overload above, for commitment item list rows.
        /// </summary>
        public static JCMCommitmentItemListReturnDTO ToDTO(this Sage.ALLAREL.dbo.JCM_MASTER__COMMITMENT_ITEM_ListView.EnhancedList enhancedList)
        {
            var commitmentItemList = new JCMCommitmentItemListReturnDTO();

            if (enhancedList != null)
            {
                commitmentItemList.TotalRecordCount = enhancedList.TotalRowCount;

                foreach (Sage.ALLAREL.dbo.JCM_MASTER__COMMITMENT_ITEM_ListView row in enhancedList)
                {
                    // PendingCommitmentCOUnits reads the underscored column
                    // Pending_Commitment_CO_Units, unlike its neighbours, and ID again comes from
                    // _Id. Any column added to the view needs a line here to reach the DTO.
                    JCMCommitmentItemDTO dto = new JCMCommitmentItemDTO()
                    {
                        ID = row._Id,
                        Commitment = row.Commitment,
                        ItemNumber = row.ItemNumber,
                        Description = row.Description,
                        Job = row.Job,
                        Extra = row.Extra,
                        CostCode = row.CostCode,
                        Category = row.Category,
                        Units = row.Units,
                        UnitCost = row.UnitCost,
                        UnitDescription = row.UnitDescription,
                        Amount = row.Amount,
                        ApprovedCommitmentCOAmount = row.ApprovedCommitmentCOAmount,
                        ApprovedCommitmentCOUnits = row.ApprovedCommitmentCOUnits,
                        RevisedAmount = row.RevisedAmount,
                        PendingCommitmentCOAmount = row.PendingCommitmentCOAmount,
                        PendingCommitmentCOUnits = row.Pending_Commitment_CO_Units,
                        AmountInvoiced = row.AmountInvoiced,
                        UnitsInvoiced = row.UnitsInvoiced,
                        AmountBeingRetained = row.AmountBeingRetained,
                        AmountPaid = row.AmountPaid,
                        CIDocIndex = row.CIDocIndex,
                        CommitmentCOIndex = row.CommitmentCOIndex,
                        CCODIndex = row.CCODIndex,
                        OperatorStamp = row.OperatorStamp,
                        DateStamp = row.DateStamp,
                        TimeStamp = row.TimeStamp,
                        TaxGroup = row.TaxGroup
                    };
                    commitmentItemList.Items.Add(dto);
                }
            }
            return commitmentItemList;
        }
    }
}
