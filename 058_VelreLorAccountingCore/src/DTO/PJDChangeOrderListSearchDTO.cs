/*
 * Carries a job filter, a status filter, keyword search columns, sort and paging for a change
 * order list.
 */
#pragma warning disable 1591

namespace VelreLor.AccountingCore.DTO
{
    using System.Collections.Generic;
    using VelreLor.AccountingCore.Interfaces.DTO;

    public class PJDChangeOrderListSearchDTO : IListPageable, IListSortable
    {
        public string Job { get; set; }
        /// <summary>
        /// This flag is nullable, so null stays distinct from false.
        /// </summary>
        public bool? ReviseContractAmount { get; set; }
        /// <summary>
        /// Statuses has no initializer and stays null until it is set, whereas SearchColumns starts
        /// as an empty list.
        /// </summary>
        public List<string> Statuses { get; set; }
        public string Keyword { get; set; }
        public List<string> SearchColumns { get; set; } = new List<string>();
        public SortDirection SortDirection { get; set; }
        public string SortField { get; set; } = string.Empty;
        public int Skip { get; set; }
        public int Take { get; set; }
    }
}
#pragma warning restore 1591
