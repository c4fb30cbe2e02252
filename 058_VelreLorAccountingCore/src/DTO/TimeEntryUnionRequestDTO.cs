using VelreLor.AccountingCore.Interfaces.DTO;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// Union lookup request with sort and paging only; Take defaults to 0, so callers set it.
    /// </summary>
    public class TimeEntryUnionRequestDTO : IListSortable, IListPageable
    {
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
