/*
 * Carries a tag search: text to look for in chosen columns, a sort field and direction, and a page
 * set by Skip and Take.
 */
using VelreLor.AccountingCore.Interfaces.DTO;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// Search of the tags.
    /// </summary>
    public class TagSearchDTO : IListSortable, IListPageable
    {
        /// <summary>
        /// Text to look for in the columns named by SearchableColumns.
        /// </summary>
        public string ContainsText { get; set; }

        public Sage.Collections.Generic.List<string> SearchableColumns { get; set; }

        public SortDirection SortDirection { get; set; }

        public string SortField { get; set; }

        public int Skip { get; set; }

        public int Take { get; set; }
    }
}
