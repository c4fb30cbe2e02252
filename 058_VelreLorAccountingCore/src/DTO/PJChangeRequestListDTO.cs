using System.Collections.Generic;
using VelreLor.AccountingCore.Interfaces.DTO;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// ChangeRequestListDTO that will be used when calling the View ChangeRequest endpoint of ChangeRequest.
    /// </summary>
    public class PJChangeRequestListDTO : IListSortable, IListPageable
    {
        /// <summary>
        /// Constructor to set default SortField to Date.
        /// </summary>
        public PJChangeRequestListDTO()
        {
            // Default sort column; a caller that sets SortField to null or empty overrides it.
            SortField = "Date";
        }

        /// <summary>
        /// Foreign key to PJOMASTR.
        /// </summary>
        public double Job { get; set; }
        /// <summary>
        /// Skip and Take default to 0, so callers set Take for any rows to come back.
        /// </summary>
        public int Skip { get; set; }
        public int Take { get; set; }
        /// <summary>
        /// IListSortable.SortDirection implementation.
        /// </summary>
        public SortDirection SortDirection { get; set; }

        /// <summary>
        /// Returns Change Request listing for selected Status otherwise all records are returned,
        /// if no status provided.
        /// </summary>
        public PJChangeRequestStatus Status { get; set; }

        /// <summary>
        /// IListSortable.SortField implementation.
        /// </summary>
        public string SortField { get; set; }

        /// <summary>
        /// For Syncfusion Pager Search.
        /// </summary>
        public string SearchTerm { get; set; }

        /// <summary>
        /// For Context aware search, columns to be queried for searching
        /// </summary>
        public IEnumerable<string> Columns { get; set; }
    }
}
