/*
 * Holds a search request for change request details, narrowed by job, commitment, change order
 * index and change request index, with keyword, columns, paging and sorting. Unlike the commitment
 * searches, Take has no default and starts at zero.
 */
using VelreLor.AccountingCore.Interfaces.DTO;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.DTO
{
    public class PJChangeRequestDetailSearchDTO: IListSortable, IListPageable
    {
        public string Keyword { get; set; } = string.Empty;
        public string Job { get; set; }
        public string Commitment { get; set; }
        public decimal? ChangeOrderIndex { get; set; }
        public decimal? ChangeRequestIndex { get; set; }
        public int Skip { get; set; }
        public int Take { get; set; }
        public SortDirection SortDirection { get; set; }
        public string SortField { get; set; }
        public List<string> SearchColumns { get; set; }
    }
}
