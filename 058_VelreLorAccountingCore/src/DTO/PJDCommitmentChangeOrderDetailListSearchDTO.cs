/*
 * Holds a paging and sorting request for the detail rows of one commitment CO, chosen by index;
 * Take has no default, so it starts at zero.
 */
using VelreLor.AccountingCore.Interfaces.DTO;

namespace VelreLor.AccountingCore.DTO
{
    public class PJDCommitmentChangeOrderDetailListSearchDTO : IListPageable, IListSortable
    {
        public decimal commitmentCOIndex { get; set; }
        public string SortField { get; set; } = string.Empty;
        public SortDirection SortDirection { get; set; }
        public int Skip { get; set; }
        public int Take { get; set; }
    }
}
