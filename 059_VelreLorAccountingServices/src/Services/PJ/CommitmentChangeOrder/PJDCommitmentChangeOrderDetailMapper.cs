/*
 * Maps commitment change order detail fields one to one between the entity's underscore-named
 * properties and the save DTO. ToSaveDTO builds a new DTO to send out, splitting DateTimeStamp
 * into DateStamp and TimeStamp with helpers on PJDCommitmentChangeOrderMapper. CopyToEntity writes
 * an incoming DTO onto an entity the caller already holds. The key, operator stamp, date and time
 * stamps and row id travel only outward.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.Service.PJ;

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary>
    /// Copies commitment change order details between the entity and the save DTO.
    /// </summary>
    public class PJDCommitmentChangeOrderDetailMapper : IPJDCommitmentChangeOrderDetailMapper
    {
        public PJDCommitmentChangeOrderDetailSaveDTO ToSaveDTO(PJDCommitmentChangeOrderDetail entity)
        {
            // A null entity yields null rather than throwing.
            if (entity == null) return null;
            // UsedMatchingCommitmentItem is not set here, so it keeps the DTO type's default;
            // callers that need it copy it across after mapping.
            return new PJDCommitmentChangeOrderDetailSaveDTO
            {
                CommitmentCODetailIndex = entity.Commitment_CO_Detail_Index,
                CommitmentCOIndex = entity.Commitment_CO_Index,
                Description = entity.Description,
                Units = entity.Units,
                UnitCost = entity.Unit_Cost,
                UnitDescription = entity.Unit_Description,
                Amount = entity.Amount,
                JobIndex = entity.Job_Index,
                Job = entity.Job,
                Extra = entity.Extra,
                CostCode = entity.Cost_Code,
                Category = entity.Category,
                ReferenceNo = entity.Reference_No,
                PriceDate = entity.Price_Date,
                SourceType = entity.Source_Type,
                SourceNumber = entity.Source_Number,
                Reason = entity.Reason,
                CCODMisc = entity.CCOD_Misc,
                CCODMiscText = entity.CCOD_Misc_Text,
                CCODMiscDate = entity.CCOD_Misc_Date,
                CCODMiscList = entity.CCOD_Misc_List,
                CCODMAmount = entity.CCOD_M_Amount,
                CommitmentItemIndex = entity.Commitment_Item_Index,
                Commitment = entity.Commitment,
                CommitmentItem = entity.Commitment_Item,
                ChangeOrderIndex = entity.Change_Order_Index,
                ChangeRequestIndex = entity.Change_Request_Index,
                ChangeRequestDetailIndex = entity.Change_Request_Detail_Index,
                UserAmount = entity.User_Amount,
                Tax = entity.Tax,
                TaxGroup = entity.Tax_Group,
                PreTaxAmount = entity.Pre_Tax_Amount,
                OperatorStamp = entity.Operator_Stamp,
                DateStamp = PJDCommitmentChangeOrderMapper.DateStamp(entity.DateTimeStamp),
                TimeStamp = PJDCommitmentChangeOrderMapper.TimeStamp(entity.DateTimeStamp),
                RowID = entity.Row_ID
            };
        }

        /// <summary>
        /// Writes every editable field but leaves Commitment_CO_Detail_Index, Operator_Stamp,
        /// DateTimeStamp and Row_ID untouched. A key given to a new entity before this call
        /// therefore survives it, and the DTO cannot change an existing row's key. Neither argument
        /// is null-checked, so a null one throws NullReferenceException at the first assignment.
        /// </summary>
        public void CopyToEntity(PJDCommitmentChangeOrderDetailSaveDTO dto, PJDCommitmentChangeOrderDetail entity)
        {
            // The parent change order index comes from the DTO, and SaveOne then recomputes the
            // total of the order named here.
            entity.Commitment_CO_Index = dto.CommitmentCOIndex;
            entity.Description = dto.Description;
            entity.Units = dto.Units;
            entity.Unit_Cost = dto.UnitCost;
            entity.Unit_Description = dto.UnitDescription;
            entity.Amount = dto.Amount;
            entity.Job_Index = dto.JobIndex;
            entity.Job = dto.Job;
            entity.Extra = dto.Extra;
            entity.Cost_Code = dto.CostCode;
            entity.Category = dto.Category;
            entity.Reference_No = dto.ReferenceNo;
            entity.Price_Date = dto.PriceDate;
            entity.Source_Type = dto.SourceType;
            entity.Source_Number = dto.SourceNumber;
            entity.Reason = dto.Reason;
            entity.CCOD_Misc = dto.CCODMisc;
            entity.CCOD_Misc_Text = dto.CCODMiscText;
            entity.CCOD_Misc_Date = dto.CCODMiscDate;
            entity.CCOD_Misc_List = dto.CCODMiscList;
            entity.CCOD_M_Amount = dto.CCODMAmount;
            entity.Commitment_Item_Index = dto.CommitmentItemIndex;
            entity.Commitment = dto.Commitment;
            entity.Commitment_Item = dto.CommitmentItem;
            entity.Change_Order_Index = dto.ChangeOrderIndex;
            entity.Change_Request_Index = dto.ChangeRequestIndex;
            entity.Change_Request_Detail_Index = dto.ChangeRequestDetailIndex;
            entity.User_Amount = dto.UserAmount;
            entity.Tax = dto.Tax;
            entity.Tax_Group = dto.TaxGroup;
            entity.Pre_Tax_Amount = dto.PreTaxAmount;
        }
    }
}
