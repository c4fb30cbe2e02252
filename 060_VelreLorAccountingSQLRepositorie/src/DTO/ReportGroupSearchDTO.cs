/*
 * Carries the paging, sorting, text filtering, searchable-column and filter-group options for a
 * report group query.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DTO;
using VelreLor.AccountingSQLRepositories.Helpers;
using System.Collections.Generic;

namespace VelreLor.AccountingSQLRepositories.DTO
{
	public class ReportGroupSearchDTO : IListSortable, IListPageable, IListFilterable
	{
		public int Skip { get; set; }

		public int Take { get; set; }

		public SortDirection SortDirection
		{
			get => _sortDirection;
			set => _sortDirection = value;
		}

		public string SortField { get; set; }

		public string ContainsText { get; set; }

		public IEnumerable<string> SearchableColumns { get; set; }
		/// <summary>
		/// This field has no initializer, so SortDirection starts at the enum's zero value rather
		/// than an explicit default.
		/// </summary>
		SortDirection _sortDirection;
        public int FilterGroup { get; set; }
	}
}
