using VelreLor.AccountingCore.Interfaces.DTO;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// Request for equipment cost codes, filtered by Equipment, sorted and paged; Take defaults to
    /// 0 here, unlike the named-file and equipment requests.
    /// </summary>
    public class TimeEntryEQCostCodeRequestDTO : IListSortable, IListPageable
    {
        public string Equipment { get; set; }

        /// <summary>
        /// IListSortable.SortDirection implementation.
        /// </summary>
        public SortDirection SortDirection { get; set; }

        /// <summary>
        /// IListSortable.SortField implementation.
        /// </summary>
        public string SortField { get; set; }

        /// <summary>
        /// IListPageable.Skip implementation.
        /// </summary>
        public int Skip { get; set; }

        /// <summary>
        /// IListPageable.Take implementation.
        /// </summary>
        public int Take { get; set; }
    }
}
