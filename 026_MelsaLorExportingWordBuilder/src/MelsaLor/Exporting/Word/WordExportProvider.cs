/*
 * Registers a Word exporter with MEF under the Word export type, shared as one instance per
 * container. Export sets page breaks on the context, then hands it to WordBuilder, which returns
 * the document stream.
 */
namespace MelsaLor.Exporting.Word
{
    using System.ComponentModel.Composition;
    using System.IO;
    using Builder;
    using Framework;
    using Framework.Models.Exporting;

    [InheritedExport(typeof(IExportProvider))]
    [ExportMetadata("Type", Framework.Constants.ExportType.Word)]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class WordExportProvider : BaseExportProvider
    {
        public WordExportProvider()
        {
        }

        public override string MIMEType
        {
            get
            {
                return "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
            }
        }

        /// <summary>
        /// The dashboard flag is ignored, and docx is always returned.
        /// </summary>
        public override string GetFileExtension(bool isExportDashboard = false)
        {
            return "docx";
        }

        public override Stream Export(ExportContext context)
        {
            // This runs before WordBuilder.Build, so the builder receives the context after the
            // page-break step.
            ExportHelper.SetPageBreak(context);
            WordBuilder wordBuilder = new WordBuilder();
            return wordBuilder.Build(context);
        }
    }
}
