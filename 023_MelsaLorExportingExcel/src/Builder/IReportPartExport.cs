using MelsaLor.Exporting.Excel.Model;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using System.Collections.Generic;

namespace MelsaLor.Exporting.Excel.Builder
{
    /// <summary>
    /// Turns report parts into export elements for the spreadsheet writer.
    /// </summary>
    public interface IReportPartExport
    {
        /// <summary>
        /// Export a Report Part to an ExportElement
        /// </summary>
        /// <param name="subReportLevel">The depth of the report part. 0 indicated top level report part.</param>
        ExportElement ExportReportPartElement(ExportData data, ExportSetting setting, ExcelDocumentGenerator documentGenerator, int subReportLevel = 0);

        /// <summary>
        /// Exports every part in the context as a list; overridingWidth, when set, is passed
        /// through in place of each part's own width.
        /// </summary>
        List<ExportElement> ExportReportPartElements(ExportContext exportContext, ExcelDocumentGenerator documentGenerator, int? overridingWidth, int subReportLevel = 0);
        
        /// <summary>
        /// Export ReportPartGrid to an ExportElement
        /// </summary>
        /// <param name="subReportLevel">The depth of the report part. 0 indicated top level report part.</param>
        ExportElement ExportGridElement(ExportData data, ExportSetting setting, ReportPartGrid reportPartGrid, ExcelDocumentGenerator documentGenerator, int subReportLevel = 0, bool isRemoveHeaderForExport = false);
    }
}
