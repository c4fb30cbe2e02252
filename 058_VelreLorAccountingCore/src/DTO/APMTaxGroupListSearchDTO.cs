/*
 * Carries sort and paging inputs through the two interfaces it implements. SortField starts as an
 * empty string rather than null, and Skip and Take start at zero.
 */
#pragma warning disable 1591

namespace VelreLor.AccountingCore.DTO
{
    using VelreLor.AccountingCore.Interfaces.DTO;

    public class APMTaxGroupListSearchDTO : IListPageable, IListSortable
    {
        public SortDirection SortDirection { get; set; }
        public int Skip { get; set; }
        public int Take { get; set; }
        public string SortField { get; set; } = string.Empty;
    }
}
#pragma warning restore 1591
