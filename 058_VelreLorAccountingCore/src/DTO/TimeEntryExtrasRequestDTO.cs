/*
 * Settable holder pairing a Job string with sort and Skip/Take settings for IListSortable and
 * IListPageable; nothing is defaulted, so Job starts null.
 */
using VelreLor.AccountingCore.Interfaces.DTO;

namespace VelreLor.AccountingCore.DTO
{
    public class TimeEntryExtrasRequestDTO : IListSortable, IListPageable
    {
        public string Job { get; set; }

        public SortDirection SortDirection { get; set; }

        public string SortField { get; set; }

        public int Skip { get; set; }

        public int Take { get; set; }
    }
}
