/*
 * Holds a keyword search request with paging, sorting and column options; when nothing is set it
 * asks for five rows from offset zero with an empty keyword.
 */
using System.Collections.Generic;

namespace VelreLor.AccountingCore.DTO
{
    public class AdvancedSearchDTO
    {
        public string Keyword { get; set; } = string.Empty;
        public int Take { get; set; } = 5;
        public int Skip { get; set; }
        public string SortBy { get; set; }
        public bool? SortOrder { get; set; }
        public List<string> SearchColumns { get; set; }

        public bool? EmailRequired { get;set;}
    }
}
