/*
 * Adds a sheet named Header when the context's header is JSON whose text flag is true. It passes
 * that object's html value, the new sheet and the context to the base class's
 * BuildHeaderFooterElements. A null workbook part or context is rejected with
 * ArgumentNullException before anything is read.
 */
using System;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json;

namespace MelsaLor.Exporting.Excel.Builder
{
    public class ExcelReportHeaderBuilder : ExcelReportHeaderFooterBuilderBase
    {
        private const string HEADER_SHEET_NAME = "Header";
        
        public ExcelReportHeaderBuilder() : base()
        {
        }

        public override void AppendTo(WorkbookPart workBookPart, Framework.Models.Exporting.ExportContext exportContext)
        {
            if (workBookPart == null)
            {
                throw new ArgumentNullException("workBookPart");
            }

            if (exportContext == null)
            {
                throw new ArgumentNullException("exportContext");
            }

            string headerData = exportContext.Header;

            // An empty header, like a false text flag below, leaves the workbook without a Header
            // sheet.
            if (string.IsNullOrEmpty(headerData))
            {
                return;
            }

            var headerObject = JsonConvert.DeserializeObject<dynamic>(headerData);
            if (!headerObject.Value<bool>("text"))
            {
                return;
            }

            var sheetData = DocumentGenerator.CreateNewSheet(HEADER_SHEET_NAME, workBookPart);
            var elements = new System.Collections.Generic.List<object>();

            // Case-insensitive lookup, so a key spelled HTML or Html also matches; the value
            // becomes the only list element.
            elements.Add(headerObject.GetValue("html", StringComparison.OrdinalIgnoreCase));

            BuildHeaderFooterElements(elements, sheetData, exportContext);
        }
    }
}
