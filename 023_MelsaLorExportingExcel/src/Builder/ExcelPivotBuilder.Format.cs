using System.Collections.Generic;
using MelsaLor.Exporting.Excel.Model;

namespace MelsaLor.Exporting.Excel.Builder
{
    public partial class ExcelPivotBuilder
    {
        /// <summary>
        /// Format settings of the pivot's cell types, keyed "&lt;type&gt;.&lt;setting&gt;".
        /// </summary>
        private static readonly Dictionary<string, object> ExcelFormatJsonFile = BuildFormats();

        /// <summary>
        /// The grid carries totals, so its value cells take the total role's style.
        /// </summary>
        private bool RoleAssigned
        {
            get { return GrandTotalValues.Count > 0 || SubTotalMapping.Count > 0; }
        }

        /// <summary>
        /// A dashboard part's export writes plain data.
        /// </summary>
        private bool IsExportData
        {
            get { return ExportSetting.IsDashboardPartExport; }
        }

        private static Dictionary<string, object> BuildFormats()
        {
            var formats = new Dictionary<string, object>();
            foreach (var type in new[] { PivotObjectHead.PivotValueCell, PivotObjectHead.PivotGrandTotal })
            {
                var total = type == PivotObjectHead.PivotGrandTotal;
                formats[type + "." + PivotObjectHead.TextAlign] = "right";
                formats[type + "." + PivotObjectHead.VerticalAlign] = "center";
                formats[type + "." + PivotObjectHead.BackgroundColorName] = total ? "#F2F2F2" : null;
                formats[type + "." + PivotObjectHead.Bold] = total;
                formats[type + "." + PivotObjectHead.Italic] = false;
                formats[type + "." + PivotObjectHead.Underline] = false;
            }
            return formats;
        }
    }
}
