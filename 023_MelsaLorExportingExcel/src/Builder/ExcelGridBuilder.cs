/*
 * Builds the Excel element for a grid report part. It gets the grid definition, either the typed
 * Definition.Grid or, when that is null, by deserializing the PartContent JSON, and returns null
 * when neither gives one. Title and description rows are laid out from row 0, and the grid body
 * from ReportPartExport.ExportGridElement is appended below them.
 */
using MelsaLor.Exporting.Excel.Model;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using Newtonsoft.Json;


namespace MelsaLor.Exporting.Excel.Builder
{
    /// <summary>
    /// Grid part: its title and description rows, then the grid body that the part export builds
    /// for the grid's style.
    /// </summary>
    public partial class ExcelGridBuilder : ExcelReportPartBuilder
    {
        public override ExportElement CreateElement(ExportData exportData, ExportSetting exportSetting, int subReportLevel = 0)
        {
            // Definition.Grid takes precedence, so PartContent is only parsed when it is null.
            var reportPartGrid = exportData.Definition.Grid ?? JsonConvert.DeserializeObject<ReportPartGrid>(exportData.Definition.PartContent);
            if (reportPartGrid == null)
            {
                return null;
            }

            var rootElement = new TableElement();
            var titleDescription = ExcelDocumentGenerator.BuildTitleDescription(0,
                reportPartGrid.Title.Text, SerializeUtil.Serialize<StyleAttributes>(reportPartGrid.Title.Settings),
                reportPartGrid.Description.Text, SerializeUtil.Serialize<StyleAttributes>(reportPartGrid.Description.Settings));
            rootElement.AddChilds(titleDescription);

            var grid = ReportPartExport.ExportGridElement(exportData, exportSetting, reportPartGrid, DocumentGenerator, subReportLevel);
            if (grid != null)
            {
                // Places the grid on the first row after the title and description rows; e.g. two
                // such rows give the grid RowIndex 2.
                grid.RowIndex = titleDescription.Count;
                rootElement.AddChild(grid);
            }

            return rootElement;
        }
    }
}
