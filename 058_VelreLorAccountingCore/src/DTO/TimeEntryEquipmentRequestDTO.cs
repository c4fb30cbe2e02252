/*
 * Carries an equipment lookup request filtered by status with sort and paging. Take defaults to
 * int.MaxValue, so an unset page size asks for all rows, while Skip starts at 0.
 */
using VelreLor.AccountingCore.Interfaces.DTO;

namespace VelreLor.AccountingCore.DTO
{
    public class TimeEntryEquipmentRequestDTO : IListSortable, IListPageable
    {
        public string Status { get; set; }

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
        public int Take { get; set; } = int.MaxValue;
    }
}
