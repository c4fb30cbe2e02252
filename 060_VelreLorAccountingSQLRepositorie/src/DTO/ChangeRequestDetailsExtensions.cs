/*
 * Turns an enhanced list of change request detail view rows into a PJChangeRequestDetailReturnDTO,
 * with one item DTO per row in the list's enumeration order.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingSQLRepositories.DTO
{
    public static class ChangeRequestDetailsExtensions
    {
        public static PJChangeRequestDetailReturnDTO ToDTO(this Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW.EnhancedList enhancedList)
        {
            var details = new PJChangeRequestDetailReturnDTO();

            // A null list yields a new, empty return DTO instead of null, with TotalRecordCount
            // left at whatever the DTO sets by default.
            if (enhancedList != null)
            {
                // TotalRecordCount takes TotalRowCount as reported by the list. It is not derived
                // from the number of items added in the loop below.
                details.TotalRecordCount = enhancedList.TotalRowCount;

                foreach (Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_LIST_VIEW crd in enhancedList)
                {
                    // Each view column is assigned to the DTO property of the same name. A column
                    // added to the view does not reach the DTO until it is listed here.
                    PJChangeRequestDetailItemDTO dto = new PJChangeRequestDetailItemDTO()
                    {
                        ChangeRequestIndex = crd.ChangeRequestIndex,
                        ChangeRequestDetailIndex = crd.ChangeRequestDetailIndex,
                        ChangeRequestDescription = crd.ChangeRequestDescription,
                        ChangeRequestDate = crd.ChangeRequestDate,
                        ChangeOrderIndex = crd.ChangeOrderIndex,
                        ChangeRequestStatus = crd.ChangeRequestStatus,
                        Job = crd.Job,
                        Extra = crd.Extra,
                        Vendor = crd.Vendor,
                        CostCode = crd.CostCode,
                        Category = crd.Category,
                        VendorPrice = crd.VendorPrice,
                        VendorName = crd.VendorName,
                        Description = crd.Description,
                        ChangeOrderNumber = crd.ChangeOrderNumber,
                        JobIndex = crd.JobIndex,
                        Commitment = crd.Commitment,
                        Sequence = crd.Sequence,
                        Contract = crd.Contract,
                        ContractItem = crd.ContractItem,
                        ChangeRequestNumber = crd.ChangeRequestNumber
                    };
                    details.Items.Add(dto);
                }
            }
            return details;
        }
    }
}
