using VelreLor.AccountingCore.Interfaces.DTO;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// Cost code lookup request filtered by Job and Extra.
    /// </summary>
    public class TimeEntryCostCodeRequestDTO : IListSortable, IListPageable
    {
        public string Job { get; set; }

        public string Extra { get; set; }

        public SortDirection SortDirection { get; set; }

        public string SortField { get; set; }

        public int Skip { get; set; }

        public int Take { get; set; }
    }
}
