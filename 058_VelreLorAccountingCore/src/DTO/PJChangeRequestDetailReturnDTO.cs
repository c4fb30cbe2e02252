/*
 * Holds one page of change request detail rows plus the total match count; Items starts empty
 * rather than null.
 */
using System.Collections.Generic;

namespace VelreLor.AccountingCore.DTO
{
    public class PJChangeRequestDetailReturnDTO
    {
        public long TotalRecordCount { get; set; }
        public ICollection<PJChangeRequestDetailItemDTO> Items { get; set; } =
            new List<PJChangeRequestDetailItemDTO>();
    }
}
