using System.Collections.Generic;
using VelreLor.AccountingCore.Interfaces.DTO;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// Search of the distribution list contacts of a job.
    /// </summary>
    public class PJJobDistributionListDTO : IListSortable
    {
        public double JobIndex { get; set; }

        public string ContactTypeView { get; set; }

        public string Keyword { get; set; }

        public List<string> SearchColumns { get; set; }

        public SortDirection SortDirection { get; set; }

        public string SortField { get; set; }
    }
}
