/*
 * Filters a commitment list by keyword, job, commitment type, vendor and state, with paging and
 * sorting through the IListPageable and IListSortable contracts. When nothing is set it asks for
 * every row (Take is int.MaxValue) with Committed set to true and Closed set to false.
 * SearchColumns has no default, so it starts as null.
 */
using VelreLor.AccountingCore.Interfaces.DTO;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.DTO
{
    public class JCMCommitmentAdvancedSearchDTO : IListPageable, IListSortable
    {
        public string Keyword { get; set; } = string.Empty;
        public int Take { get; set; } = int.MaxValue;
        public string Job { get; set; }
        public string CommitmentType { get; set; } = string.Empty;
        public bool? Committed { get; set; } = true;
        public string Vendor { get; set; }
        public bool? Closed { get; set; } = false;
        public string SortField { get; set; } = string.Empty;
        public int Skip { get; set; }
        public List<string> SearchColumns { get; set; }
        public SortDirection SortDirection { get; set; }
    }
}
