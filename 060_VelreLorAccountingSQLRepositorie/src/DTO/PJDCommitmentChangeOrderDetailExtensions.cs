/*
 * Turns a commitment change-order detail list into a PJDCommitmentChangeOrderDetailListReturnDTO.
 * It copies the total row count and maps each row into one detail DTO, mostly field for field,
 * with the date and time stamps turned into text.
 */
using System;
using System.Globalization;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingSQLRepositories.DTO
{
	public static class PJDCommitmentChangeOrderDetailExtensions
    {
        public static PJDCommitmentChangeOrderDetailListReturnDTO ToDTO(this Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.EnhancedList enhancedList)
        {
            PJDCommitmentChangeOrderDetailListReturnDTO CODetailListReturnDTO = new PJDCommitmentChangeOrderDetailListReturnDTO();

            // A null list returns an empty result with a zero total.
            if (enhancedList != null)
            {
                CODetailListReturnDTO.TotalRecordCount = enhancedList.TotalRowCount;

                foreach (var PJDCODetailItem in enhancedList)
                {
                    // DateStamp is written as a four-digit year, two-digit month and two-digit day
                    // separated by hyphens, or null when absent. TimeStamp is rebuilt from
                    // Time_Stamp's Ticks and formatted HH:mm:ss on a 24-hour clock, so nine hours,
                    // five minutes and three seconds gives "09:05:03". A missing time falls back
                    // to DateTime.MinValue ticks and yields "00:00:00", not null. Because ':' in a
                    // custom format is the culture's time separator, the separator follows the
                    // current culture.
                    CODetailListReturnDTO.Items.Add(new PJDCommitmentChangeOrderDetailDTO()
                    {
                        Amount = PJDCODetailItem.Amount,
                        Category = PJDCODetailItem.Category,
                        CCODMAmount = PJDCODetailItem.CCODMAmount,
                        CCODMContact = PJDCODetailItem.CCODMContact,
                        CCODMisc = PJDCODetailItem.CCODMisc,
                        CCODMiscDate = PJDCODetailItem.CCODMiscDate,
                        CCODMiscList = PJDCODetailItem.CCODMiscList,
                        CCODMiscText = PJDCODetailItem.CCODMiscText,
                        ChangeOrderIndex = PJDCODetailItem.ChangeOrderIndex,
                        ChangeRequestDetailIndex = PJDCODetailItem.ChangeRequestDetailIndex,
                        ChangeRequestIndex = PJDCODetailItem.ChangeRequestIndex,
                        Commitment = PJDCODetailItem.Commitment,
                        CommitmentCODetailIndex = PJDCODetailItem.CommitmentCODetailIndex,
                        CommitmentCOIndex = PJDCODetailItem.CommitmentCOIndex,
                        CommitmentItem = PJDCODetailItem.CommitmentItem,
                        CommitmentItemIndex = PJDCODetailItem.CommitmentItemIndex,
                        CostCode = PJDCODetailItem.CostCode,
                        DateStamp = PJDCODetailItem.Date_Stamp.HasValue ? PJDCODetailItem.Date_Stamp.Value.ToString("yyyy-MM-dd", CultureInfo.CurrentCulture) : null,
                        Description = PJDCODetailItem.Description,
                        Extra = PJDCODetailItem.Extra,
                        ID = PJDCODetailItem._Id,
                        Job = PJDCODetailItem.Job,
                        OperatorStamp = PJDCODetailItem.Operator_Stamp,
                        PriceDate = PJDCODetailItem.PriceDate,
                        Reason = PJDCODetailItem.Reason,
                        ReferenceNo = PJDCODetailItem.ReferenceNo,
                        Row_ID = PJDCODetailItem.Row_ID,
                        SourceNumber = PJDCODetailItem.SourceNumber,
                        SourceType = PJDCODetailItem.SourceType,
                        TimeStamp = new DateTime(PJDCODetailItem.Time_Stamp.HasValue ? PJDCODetailItem.Time_Stamp.Value.Ticks : DateTime.MinValue.Ticks).ToString("HH:mm:ss"),
                        UnitCost = PJDCODetailItem.UnitCost,
                        UnitDescription = PJDCODetailItem.UnitDescription,
                        Units = PJDCODetailItem.Units,
                        UserAmount = PJDCODetailItem.UserAmount,
                        UserPreTaxAmount = PJDCODetailItem.UserPreTaxAmount,
                        Change_Request_Number = PJDCODetailItem.Change_Request_Number,
                        Change_Order_Number = PJDCODetailItem.Change_Order_Number,
                        JobIndex = PJDCODetailItem.JobIndex,
                        ContactName = PJDCODetailItem.ContactName,
                        PreTaxAmount = PJDCODetailItem.Pre_Tax_Amount,
                        Tax = PJDCODetailItem.Tax,
                        TaxGroup = PJDCODetailItem.Tax_Group
                    });
                }
            }

            return CODetailListReturnDTO;
        }
	}
}
