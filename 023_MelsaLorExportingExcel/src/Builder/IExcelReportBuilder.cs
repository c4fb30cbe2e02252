/*
 * Builders that each add their own content to a workbook, using an attached document generator.
 */
using DocumentFormat.OpenXml.Packaging;
using MelsaLor.Framework.Models.Exporting;

namespace MelsaLor.Exporting.Excel.Builder
{
    public interface IExcelReportBuilder
    {
        void AttachDOMGenerator(ExcelDocumentGenerator documentGenerator);
        void AppendTo(WorkbookPart part, ExportContext context);
    }
}
