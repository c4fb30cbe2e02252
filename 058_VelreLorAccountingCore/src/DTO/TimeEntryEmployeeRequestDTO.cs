/*
 * Plain settable holder for a status filter plus the sort and Skip/Take settings that
 * IListSortable and IListPageable need; nothing is defaulted or checked, so Take starts at 0.
 */
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingCore.Interfaces.DTO;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// Employee lookup request filtered by employee status.
    /// </summary>
    public class TimeEntryEmployeeRequestDTO : IListSortable, IListPageable
    {
        public PRMEmployeeStatus PRMEmployeeStatus { get; set; }

        public SortDirection SortDirection { get; set; }

        public string SortField { get; set; }

        public int Skip { get; set; }

        public int Take { get; set; }
    }
}
