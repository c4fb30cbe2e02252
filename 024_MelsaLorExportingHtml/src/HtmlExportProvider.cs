/*
 * Registers an HTML exporter with MEF as one shared IExportProvider tagged with the HTML export
 * type. Export renders the report context to HTML and returns it as UTF-8 bytes in memory.
 */
using MelsaLor.Exporting;
using MelsaLor.Exporting.Html.Builder;
using System.ComponentModel.Composition;
using System.IO;
using System.Text;

namespace MelsaLor.Exporting.Html
{
    [InheritedExport(typeof(IExportProvider))]
    [ExportMetadata("Type", Framework.Constants.ExportType.HTML)]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class HtmlExportProvider : BaseExportProvider
    {
        public override string MIMEType
        {
            get { return Utility.Constant.MIME_HTML; }
        }

        public override string GetFileExtension(bool isExportDashboard = false)
        {
            return Utility.Constant.HTML_FILE_EXTENSION;
        }

        public override bool AsTextContent
        {
            get
            {
                return false;
            }
        }

        public override Stream Export(Framework.Models.Exporting.ExportContext context)
        {
            // The flag is cleared before building, and the change stays on the caller's context.
            context.Setting.IsExportPdf = false;
            HtmlBuilder builder = new HtmlBuilder();
            // The stream wraps the whole encoded text and starts at position zero.
            return new MemoryStream(Encoding.UTF8.GetBytes(builder.Build(context).ToString()));
        }
    }
}
