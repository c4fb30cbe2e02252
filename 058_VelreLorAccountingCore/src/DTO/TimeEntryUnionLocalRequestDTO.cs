using VelreLor.AccountingCore.Interfaces.DTO;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// Union locals filtered by Union_ID, sorted and paged; Take defaults to 0, so an unset page
    /// size asks for no rows.
    /// </summary>
    public class TimeEntryUnionLocalRequestDTO : IListSortable, IListPageable
    {
        /// <summary>
        /// ID for the union.
        /// </summary>
        public string Union_ID { get; set; }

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
