/*
 * Holds one page of commitment list rows plus the total match count; Items starts as an empty list
 * rather than null.
 */
using System.Collections.Generic;

namespace VelreLor.AccountingCore.DTO
{
    public class JCMCommitmentListReturnDTO
    {
        public long TotalRecordCount { get; set; }
        public ICollection<JCMCommitmentListItemDTO> Items { get; set; } = new List<JCMCommitmentListItemDTO>();
    }
}
