/*
 * Holds a search request for the items of one commitment on a job, with keyword, columns, paging
 * and sorting; Take defaults to int.MaxValue, so a request with no paging set asks for all rows.
 */
using VelreLor.AccountingCore.Interfaces.DTO;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.DTO
{
    public class JCMCommitmentItemSearchDTO : IListPageable, IListSortable
    {
        public string Keyword { get; set; } = string.Empty;
        public int Take { get; set; } = int.MaxValue;
        public string Job { get; set; }
        public string Commitment { get; set; }
        public string SortField { get; set; } = string.Empty;
        public int Skip { get; set; }
        public SortDirection SortDirection { get; set; }
        public List<string> SearchColumns { get; set; }
    }
}
