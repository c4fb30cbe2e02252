using Sage.ALLAREL.dbo;
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingSQLRepositories.DTO
{
    /// <summary>
    /// Filter, paging and sort options for the attachment repository search; null options apply no
    /// filter.
    /// </summary>
    public class AttachmentSearchDTO
    {
        private int? _jobIndex;
        private DateTime? _fromDate;
        private DateTime? _toDate;

        private string _keyword;
        private string _type;

        private int _take;
        private int _skip;
        /// <summary>
        /// Null means no order was chosen; per the comment below, true gives ascending and false
        /// descending.
        /// </summary>
        private bool? _sortOrder = null;
        /// <summary>
        /// Null leaves the sort column unset; the comment below names CreatedDate as the default.
        /// </summary>
        private AttachmentRepositorySearchView.IndexedSQLColumns? _sortColumn = null;

        /// <summary>
        /// Indexes refer to columns of the UI table, not to SQL columns.
        /// </summary>
        private List<int> _visibleColumns;

        /// <summary>
        /// Optional? Filter attachment by Job Index
        /// </summary>
        public int? JobIndex
        {
            get
            {
                return _jobIndex;
            }
            set
            {
                _jobIndex = value;
            }
        }


        /// <summary>
        /// Optional? Filter attachment by created date range
        /// </summary>
        public DateTime? FromDate
        {
            get
            {
                return _fromDate;
            }
            set
            {
                _fromDate = value;
            }
        }

        /// <summary>
        /// Optional? Filter attachment by created date range
        /// </summary>
        public DateTime? ToDate
        {
            get
            {
                return _toDate;
            }
            set
            {
                _toDate = value;
            }
        }


        /// <summary>
        /// Stirng of chracters to look for as part of CreatedBy, Filename or Description of attachment
        /// </summary>
        public string Keyword
        {
            get
            {
                return _keyword;
            }
            set
            {
                _keyword = value;
            }
        }

        /// <summary>
        /// Optional? File extension of attachment to filter results
        /// </summary>
        public string Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }


        /// <summary>
        /// Number of records skipped 
        /// </summary>
        public int Skip
        {
            get
            {
                return _skip;
            }
            set
            {
                _skip = value;
            }
        }

        /// <summary>
        /// Number of records returned
        /// </summary>
        public int Take
        {
            get
            {
                return _take;
            }
            set
            {
                _take = value;
            }
        }

        /// <summary>
        /// Sort order. TRUE = ASE, FALSE=DESC
        /// </summary>
        public bool? SortOrder
        {
            get
            {
                return _sortOrder;
            }
            set
            {
                _sortOrder = value;
            }
        }

        /// <summary>
        /// Sort Column. Default is CreatedDate
        /// </summary>
        public AttachmentRepositorySearchView.IndexedSQLColumns? SortColumn
        {
            get
            {
                return _sortColumn;
            }
            set
            {
                _sortColumn = value;
            }
        }

        /// <summary>
        /// List of column indexes that are visible in the AttachmentRepository UI Table
        /// </summary>
        public List<int> VisibleColumns
        {
            get
            {
                return _visibleColumns;
            }
            set
            {
                _visibleColumns = value;
            }
        }
    }
}
