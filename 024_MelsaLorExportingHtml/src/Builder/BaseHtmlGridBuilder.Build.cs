using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using HtmlTags;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using Newtonsoft.Json;

namespace MelsaLor.Exporting.Html.Builder
{
    public abstract partial class BaseHtmlGridBuilder
    {
        /// <summary>
        /// Builds a grid part: its records grouped by the separators (or one table without any),
        /// then its grand totals.
        /// </summary>
        public List<HtmlTag> BuildGrid(ExportData data, ExportSetting setting, int subReportLevel = 0, HtmlDocument htmlDocument = null)
        {
            InitializeFromExportData(data, setting, subReportLevel, htmlDocument);
            var tags = new List<HtmlTag>();
            var records = data.Data.Records;
            if (Separators.Count > 0 && records.Count > 0)
            {
                tags.AddRange(BuildTableWithSeparators(records));
            }
            else
            {
                tags.AddRange(BuildTable(records));
            }
            if (GrandTotalValues.Count > 0 && records.Count > 0)
            {
                tags.Add(DrawGrandTotal(GrandTotalValues));
            }
            return tags;
        }

        private void InitializeFromExportData(ExportData data, ExportSetting setting, int subReportLevel, HtmlDocument htmlDocument)
        {
        }
    }
}
