#pragma warning disable 1591

namespace VelreLor.AccountingCore.DTO
{
    using System.Collections.Generic;

    public class PJDChangeOrderListReturnDTO
    {
        /// <summary>
        /// list of items returned
        /// </summary>
        public ICollection<PJDChangeOrderListItemDTO> Items { get; set; } = new List<PJDChangeOrderListItemDTO>();

        /// <summary>
        /// total record count in db
        /// </summary>
        public long TotalRecordCount { get; set; }
    }
}
#pragma warning restore 1591
