/*
 * Carries the paging, sorting and filter options for a report list query, along with an upload
 * date, a view mode and a filter-group Id.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DTO;
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingSQLRepositories.DTO
{
	public class ReportListDTO : IListSortable, IListPageable, IListFilterable
	{
		public int Skip { get; set; }

		public int Take { get; set; }

		public SortDirection SortDirection
		{
			get => _sortDirection;
			set => _sortDirection = value;
		}

		/// <summary>
		/// This field has no initializer, so SortDirection starts at the enum's zero value unless
		/// the caller sets it.
		/// </summary>
		SortDirection _sortDirection;

		public string SortField { get; set; }

        public int FilterGroup { get; set; }

		public string ContainsText { get; set; }

        public DateTime UploadedDate { get; set; }

		public IEnumerable<string> SearchableColumns { get; set; }

        public string ViewMode { get; set; }

        public Guid FilterGroupId { get; set; }
    }
}
