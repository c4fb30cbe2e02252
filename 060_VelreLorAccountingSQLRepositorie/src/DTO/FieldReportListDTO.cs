/*
 * Collects the filter, sort and paging options for listing field reports, and implements the
 * sortable and pageable list interfaces.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DTO;
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingSQLRepositories.DTO
{
    public class FieldReportListDTO : IListSortable, IListPageable
    {
        private SortDirection _sortDirection;
        
        private string _searchTerm;
        private ReportStatus _status;

        /// <summary>
        /// By default the range runs from the earliest date SQL Server's datetime type accepts
        /// through DateTime.MaxValue, so leaving StartDate or EndDate unset adds no bound of its
        /// own.
        /// </summary>
        private DateTime _startDate = new DateTime(1753, 01, 01);
        private DateTime _endDate = DateTime.MaxValue;
        /// <summary>
        /// Sorting defaults to the "Date" field. SortDirection and Status start at their enums'
        /// zero value.
        /// </summary>
        private string _sortField = "Date";
        /// <summary>
        /// Columns starts as an empty list rather than null.
        /// </summary>
        private IEnumerable<string> _columns = new List<string>();

        public string Job { get; set; }
        public int Skip { get; set; }
        public int Take { get; set; }
        public SortDirection SortDirection { get => _sortDirection; set => _sortDirection = value; }
        public ReportStatus Status { get => _status; set => _status = value; }

        public string SortField { get => _sortField; set => _sortField = value; }
        public DateTime StartDate { get => _startDate; set => _startDate = value; }
        public DateTime EndDate { get => _endDate; set => _endDate = value; }
        public string SearchTerm { get => _searchTerm; set => _searchTerm = value; }
        public IEnumerable<string> Columns { get => _columns; set => _columns = value; }
    }
}
