/*
 * Holds one page of commitment items plus the total match count; Items starts as an empty list
 * rather than null.
 */
using System.Collections.Generic;


namespace VelreLor.AccountingCore.DTO
{
    public class JCMCommitmentItemListReturnDTO
    {
        public long TotalRecordCount { get; set; }
        public ICollection<JCMCommitmentItemDTO> Items { get; set; } = new List<JCMCommitmentItemDTO>();
    }
}
