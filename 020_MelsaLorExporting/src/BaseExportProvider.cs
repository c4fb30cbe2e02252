using MelsaLor.Framework.Models.Exporting;
using System.IO;

namespace MelsaLor.Exporting
{
    /// <summary>
    /// Base for every export format; each subclass supplies MIMEType, GetFileExtension and Export,
    /// and overrides AsTextContent only when its output is text. Because Export returns a Stream,
    /// callers pick the content type and filename from these members.
    /// </summary>
    public abstract class BaseExportProvider : IExportProvider
    {
        /// <summary>
        /// MIME (Multipurpose Internet Mail Extensions) type is a unique string that defines the 'category' of file.
        /// </summary>
        public abstract string MIMEType { get; }

        /// <summary>
        /// Gets the file extension to use when constructing the filename
        /// </summary>
        public abstract string GetFileExtension(bool isExportDashboard = false);

        /// <summary>
        /// Creates the export document from the export context
        /// </summary>
        /// <param name="context">Contains all of the information needed for the export provider to create the file</param>
        public abstract Stream Export(ExportContext context);

        /// <summary>
        /// A boolean value indicating whether or not the export provider returns a text based format.
        /// e.g. CSV or HTML
        /// </summary>
        public virtual bool AsTextContent { get { return false; } }
    }
}
