/*
 * Carries a department lookup request with sort and paging settings. Skip and Take are not
 * initialized here, so both stay 0 unless the caller sets them.
 */
using VelreLor.AccountingCore.Interfaces.DTO;

namespace VelreLor.AccountingCore.DTO
{
    public class TimeEntryDepartmentRequestDTO : IListSortable, IListPageable
    {
        /// <summary>
        /// Department value the lookup is filtered by; it may be null.
        /// </summary>
        public string Department { get; set; }

        public int Skip { get; set; }

        /// <summary>
        /// IListSortable.SortDirection implementation.
        /// </summary>
        public SortDirection SortDirection { get; set; }

        /// <summary>
        /// IListSortable.SortField implementation.
        /// </summary>
        public string SortField { get; set; }

        /// <summary>
        /// IListPageable.Take implementation.
        /// </summary>
        public int Take { get; set; }
    }
}
