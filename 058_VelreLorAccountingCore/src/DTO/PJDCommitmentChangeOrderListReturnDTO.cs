/*
 * Holds one page of commitment change order rows plus the total match count; Items starts as an
 * empty list rather than null.
 */
using System.Collections.Generic;

namespace VelreLor.AccountingCore.DTO
{
    public class PJDCommitmentChangeOrderListReturnDTO
    {
        public long TotalRecordCount { get; set; }
        public ICollection<PJDCommitmentChangeOrderListItemDTO> Items { get; set; } =
            new List<PJDCommitmentChangeOrderListItemDTO>();
    }
}
