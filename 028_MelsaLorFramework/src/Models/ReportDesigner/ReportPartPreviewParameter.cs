/*
 * Carries the inputs for previewing a report part: on top of the saving parameters it adds a
 * title, filters, paging, an expansion level and an optional report or calculated field.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class ReportPartPreviewParameter : ReportSavingParameter
    {
        /// <summary>
        /// Defaults are expansion level 1, an empty filter list and a new PagingInfo, so callers
        /// can add filters without null checks. The base constructor runs first, so IsSavingReport
        /// is also true here.
        /// </summary>
        public ReportPartPreviewParameter()
        {
            ExpandedLevel = 1;
            Filters = new List<FilterItem>();
            Paging = new PagingInfo();
            LoadAll = false;
        }

        public string Title { get; set; }

        public int ExpandedLevel { get; set; }

        public List<FilterItem> Filters { get; set; }

        public ReportField ReportField { get; set; }

        public QuerySourceField CalculatedField { get; set; }

        public PagingInfo Paging { get; set; }

        public bool LoadAll { get; set; }
    }
}
