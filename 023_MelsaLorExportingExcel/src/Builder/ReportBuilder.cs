/*
 * Assembles an Excel workbook in memory by running the registered builders, in the order they were
 * added, against one shared document generator, then returns the stream rewound. Each builder
 * receives that generator when it is added, so all of them write through the same instance.
 */
using DocumentFormat.OpenXml.Office2010.Word;
using DocumentFormat.OpenXml.Packaging;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models.Exporting;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MelsaLor.Exporting.Excel.Builder
{
    public class ReportBuilder
    {
        private List<IExcelReportBuilder> _builders = new List<IExcelReportBuilder>();
        private ExcelDocumentGenerator _documentGenerator = new ExcelDocumentGenerator();

        public ReportBuilder()
        {            
        }

        public ReportBuilder AddBuilder(IExcelReportBuilder builder)
        {
            builder.AttachDOMGenerator(_documentGenerator);
            _builders.Add(builder);
            return this;
        }

        public Stream Build(ExportContext context)
        {
            var stream = new MemoryStream();
            // Disposing the document at the end of the using block saves the package into the
            // stream, so the stream is only complete after this block.
            using (var document = _documentGenerator.CreateDocument(stream))
            {
                var workBookPart = document.WorkbookPart;
                foreach (var builder in _builders)
                {
                    builder.AppendTo(workBookPart, context);
                }

                if (!workBookPart.WorksheetParts.Any())
                {
                    // Should always create a new worksheet, even empty
                    // because we need at least 1 worksheet to export
                    var sheetData = _documentGenerator.CreateNewSheet(Constants.DEFAULT_SHEET_NAME, workBookPart);
                }

            }

            // Rewound so callers read from the start; the stream stays open and belongs to the
            // caller.
            stream.Position = 0;
            return stream;
        }
    }
}
