/*
 * Turns a change-order list view result into a PJDChangeOrderListReturnDTO, copying the total row
 * count and mapping each row field by field.
 */
using VelreLor.AccountingCore.DTO;
using EnhancedListPJD = Sage.ALLAREL.dbo.PJD_DOCUMENT__CHANGE_ORDER_LIST_VIEW.EnhancedList;


namespace VelreLor.AccountingSQLRepositories.DTO
{
	public static class PJDChangeOrderExtensions
	{
		public static PJDChangeOrderListReturnDTO ToDTO(this EnhancedListPJD enhancedList)
		{
			PJDChangeOrderListReturnDTO changeOrderListReturnDto = new PJDChangeOrderListReturnDTO();

			// A null list returns an empty result rather than null.
			if(enhancedList != null)
			{
				changeOrderListReturnDto.TotalRecordCount = enhancedList.TotalRowCount;

				enhancedList.ForEach(item =>
				{
					changeOrderListReturnDto.Items.Add(new PJDChangeOrderListItemDTO()
					{
						ChangeOrderIndex = item.ChangeOrderIndex ?? 0,
						Contract = item.Contract,
						ContractItem = item.ContractItem,
						Date  = item.Date,
						Description = item.Description,
						Job = item.Job,
						JobIndex = item.JobIndex ?? 0,
						JobName = item.JobName,
						MarginAmount = item.MarginAmount,
						MarginPercent = item.MarginPercent,
						Number = item.Number,
						ReleaseToAccounting = item.ReleasetoAccounting,
						ReviseContractAmount = item.ReviseContractAmount,
						Status = item.Status,
						TotalCostEstimate = item.TotalCostEstimate,
						TotalPrice = item.TotalPrice
					});
				});
			}

			return changeOrderListReturnDto;
		}
	}
}
