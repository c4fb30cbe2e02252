/*
 * Holds one batch of inbox rows with a total count; the constructor creates Items so callers can
 * add to it without a null check.
 */
using System.Collections.Generic;

namespace VelreLor.AccountingSQLRepositories.DTO
{
	public class InboxListReturnDTO
	{
		public InboxListReturnDTO()
		{
			Items = new List<InboxListItemDTO>();
		}

		public long TotalRecordCount { get; set; }
		public ICollection<InboxListItemDTO> Items { get; set; }
	}
}
