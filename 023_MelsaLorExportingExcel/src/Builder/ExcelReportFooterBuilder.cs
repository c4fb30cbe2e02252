/*
 * Adds a sheet named Footer when the context's footer is JSON whose text flag is true. It passes
 * that object's html value, together with the new sheet and the context, to the base class's
 * BuildHeaderFooterElements.
 */
using System;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json;

namespace MelsaLor.Exporting.Excel.Builder
{
    public class ExcelReportFooterBuilder : ExcelReportHeaderFooterBuilderBase
    {
        private const string FOOTER_SHEET_NAME = "Footer";
        
        public ExcelReportFooterBuilder() : base()
        {
        }

        public override void AppendTo(WorkbookPart workBookPart, Framework.Models.Exporting.ExportContext exportContext)
        {
            string footerData = exportContext.Footer;

            // A null or empty footer adds no sheet.
            if (string.IsNullOrEmpty(footerData))
            {
                return;
            }

            var footerObject = JsonConvert.DeserializeObject<dynamic>(footerData);
            if (!footerObject.Value<bool>("text"))
            {
                return;
            }

            var sheetData = DocumentGenerator.CreateNewSheet(FOOTER_SHEET_NAME, workBookPart);
            var elements = new System.Collections.Generic.List<object>();

            // The html property is matched ignoring case; if it is absent, the list holds a single
            // null.
            elements.Add(footerObject.GetValue("html", StringComparison.OrdinalIgnoreCase));

            BuildHeaderFooterElements(elements, sheetData, exportContext);
        }
    }
}
