/*
 * Holds a search request for commitment change orders, filtered by job, a list of statuses, and
 * committed and released flags that default to true, with keyword, columns, paging and sorting.
 * SearchColumns starts as an empty list, but Statuses and Keyword start as null and Take starts at
 * zero.
 */
using VelreLor.AccountingCore.Interfaces.DTO;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.DTO
{
    public class PJDCommitmentChangeOrderListSearchDTO: IListPageable , IListSortable
    {
        public bool? CommittedToJC { get; set; } = true;
        public string Job { get; set; }
        public bool? ReleasedToAcct { get; set; } = true;
        public List<string> Statuses { get; set; }
        public string Keyword { get; set; }
        public string SortField { get; set; } = string.Empty;
        public List<string> SearchColumns { get; set; } = new List<string>();
        public SortDirection SortDirection { get; set; }
        public int Skip { get; set; }
        public int Take { get; set; }
    }
}
