/*
 * Gives every Excel builder a shared ExcelDocumentGenerator, set through AttachDOMGenerator, which
 * subclasses use inside AppendTo. The concrete builder here writes the generator's shared-string
 * part and then its style part into the workbook.
 */
using DocumentFormat.OpenXml.Packaging;

namespace MelsaLor.Exporting.Excel.Builder
{
    public abstract class ExcelReportBuilder : IExcelReportBuilder
    {
        private ExcelDocumentGenerator _documentGenerator;
        
        protected ExcelDocumentGenerator DocumentGenerator
        {
            get
            {
                return _documentGenerator;
            }
            private set
            {
                _documentGenerator = value;
            }
        }

        public abstract void AppendTo(WorkbookPart part, Framework.Models.Exporting.ExportContext context);
        /// <summary>
        /// DocumentGenerator stays null until this runs; ReportBuilder.AddBuilder calls it before
        /// storing the builder.
        /// </summary>
        public void AttachDOMGenerator(ExcelDocumentGenerator documentGenerator)
        {
            DocumentGenerator = documentGenerator;
        }
    }

    public class ExcelReportSharedStringAndStyleBuilder : ExcelReportBuilder
    {
        public ExcelReportSharedStringAndStyleBuilder() : base()
        {
        }

        public override void AppendTo(WorkbookPart part, Framework.Models.Exporting.ExportContext context)
        {
            DocumentGenerator.BuildSharedString(part);
            DocumentGenerator.BuildStyle(part);
        }
    }
}
