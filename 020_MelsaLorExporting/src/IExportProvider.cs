using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Exporting;
using System.IO;

namespace MelsaLor.Exporting
{
    public interface IExportProvider
    {
        /// <summary>
        /// Get mime type of the data after converting from report
        /// </summary>
        string MIMEType { get; }

        /// <summary>
        /// Whether the exported stream holds text rather than binary data.
        /// </summary>
        bool AsTextContent { get; }
        Stream Export(ExportContext context);
        /// <summary>
        /// Dashboard exports may use a different extension than report exports.
        /// </summary>
        string GetFileExtension(bool isExportDashboard = false);
    }
}
