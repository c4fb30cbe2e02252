/*
 * Turns a commitment change-order list view result into a PJDCommitmentChangeOrderListReturnDTO,
 * copying the total row count and mapping each row's fields, with the index columns converted to
 * double.
 */
using VelreLor.AccountingCore.DTO;


namespace VelreLor.AccountingSQLRepositories.DTO
{
	public static class PJDCommitmentChangeOrderExtensions
	{
		public static PJDCommitmentChangeOrderListReturnDTO ToDTO(this Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_LIST_VIEW.EnhancedList enhancedList)
		{
			PJDCommitmentChangeOrderListReturnDTO changeOrderListDTO = new PJDCommitmentChangeOrderListReturnDTO();

			// A null list returns an empty result rather than null.
			if (enhancedList != null)
			{
				changeOrderListDTO.TotalRecordCount = enhancedList.TotalRowCount;

				foreach (var item in enhancedList)
				{
					// A missing Job_Index becomes 0. Commitment_CO_Index and Commitment_Index are
					// read through .Value without a check, so every row must have both; reading
					// .Value on an empty nullable throws InvalidOperationException.
					changeOrderListDTO.Items.Add(new PJDCommitmentChangeOrderListItemDTO()
					{
						Job = item.Job,

						JobIndex = item.Job_Index.HasValue ? (double)item.Job_Index : 0,

						JobName = item.Job_Name,

						Commitment = item.Commitment,

						Number = item.Number,

						Date = item.Date,

						Description = item.Description,

						Vendor = item.Vendor,

						VendorName = item.Vendor_Name,

						CommitmentOnHold = item.Commitment_On_Hold,

						CommitmentClosed = item.Commitment_Closed,

						Status = item.Status,
						
						ReleaseToAccounting = item.Release_to_Accounting,
						
						ReviseCommitment = item.Revise_Commitment,

						Total = item.Total,
						
						CommitmentCoIndex = (double)item.Commitment_CO_Index.Value,

						CommitmentIndex = (double)item.Commitment_Index.Value
					});
				}
			}

			return changeOrderListDTO;
		}
    }
}
