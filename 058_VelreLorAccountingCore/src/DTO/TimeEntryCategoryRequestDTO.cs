using VelreLor.AccountingCore.Interfaces.DTO;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// Category lookup request filtered by Job, Extra and Cost_Code.
    /// </summary>
    public class TimeEntryCategoryRequestDTO : IListSortable, IListPageable
    {
        public string Job { get; set; }

        public string Extra { get; set; }

        public string Cost_Code { get; set; }

        public SortDirection SortDirection { get; set; }

        public string SortField { get; set; }

        public int Skip { get; set; }

        public int Take { get; set; }
    }
}
