/*
 * Carries a union class lookup request filtered by union ID and local, with sort and paging. Skip
 * and Take stay 0 unless set.
 */
using VelreLor.AccountingCore.Interfaces.DTO;

namespace VelreLor.AccountingCore.DTO
{
    public class TimeEntryUnionClassRequestDTO : IListSortable, IListPageable
    {
        public string Union_ID { get; set; }

        public string Union_Local { get; set; }

        public SortDirection SortDirection { get; set; }

        public string SortField { get; set; }

        public int Skip { get; set; }

        public int Take { get; set; }
    }
}
