/*
 * Carries the text filter, view mode, company, paging and sort options for an inbox list query,
 * through the shared pageable and sortable interfaces.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DTO;

namespace VelreLor.AccountingSQLRepositories.DTO
{
    public class InboxListSearchDTO : IListPageable, IListSortable
    {
        #region Properties

        public string ContainsText { get; set; }

        public string ViewMode { get; set; }

        public int Skip { get; set; }
        public int Take { get; set; }

        /// <summary>
        /// Unless the caller sets other values, sorting starts descending on GeneratedDate, so the
        /// latest items come first.
        /// </summary>
        SortDirection _sortDirection = SortDirection.Descending;
        public SortDirection SortDirection { get => _sortDirection; set => _sortDirection = value; }

        string _sortField = "GeneratedDate";
        public string SortField { get => _sortField; set => _sortField = value; }

        public string CompanyId { get; set; }

        #endregion
    }
}
