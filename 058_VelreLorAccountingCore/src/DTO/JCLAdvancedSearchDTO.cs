/*
 * Holds a search request with keyword, paging and sorting, optionally narrowed to one job index;
 * when nothing is set it asks for five rows.
 */
namespace VelreLor.AccountingCore.DTO
{
    public class JCLAdvancedSearchDTO
    {
        public string Keyword { get; set; } = string.Empty;
        public int Take { get; set; } = 5;
        public int? JobIndex { get; set; }
        public int Skip { get; set; }
        public string SortBy { get; set; }
        public bool? SortOrder { get; set; }
    }
}
