using Sage.SQL.Common;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace VelreLor.AccountingSQLRepositories.Helpers
{
    /// <summary>
    /// Attachment helper was built to encapsulate some of the functionality of retrieving information with Attachments.
    /// For out of the box, sales logix updates metadata with the file name excluding its extension and
    /// the extension. It is possible to merge these two field together to obtain the file name. That is what this
    /// helper will achieve. 
    /// </summary>
    public class AttachmentHelper
    {
        /// <summary>
        /// Gets the name of the attachment from meta data. Meant to be used to acquire the combination of the file name
        /// and the file extension that would be stored within the given List of Attachment objects.
        /// Will return a combination of these two elements or string.empty if an element is not present.
        /// </summary>
        /// <param name="attachmentId">The attachment identifier.</param>
        /// <param name="attachments">The attachments.</param>
        /// <returns></returns>
        public static string GetAttachmentNameFromMetaData(string attachmentId, List<Attachment> attachments)
        {
            // Both parts start empty, so any early exit or missing metadata entry ends in
            // string.Empty, never null.
            string fileNameFromMetaData = string.Empty;
            string extensionFromMetaData = string.Empty;
            if (!string.IsNullOrEmpty(attachmentId))
            {
                var guidAttachmentId = new Guid();
                // A non-GUID identifier skips the lookup and falls through to the empty result
                // instead of throwing.
                var isValidGuid = Guid.TryParse(attachmentId, out guidAttachmentId);
                if (isValidGuid)
                {
                    // Only the first attachment with a matching _Id is used. The attachments list
                    // must not be null once the identifier parses.
                    var attachment = attachments.FirstOrDefault(x => x._Id.Equals(guidAttachmentId));

                    var metadataFileNameExtension =
                        attachment?.MetaData.Where(x => string.Equals(x.Value?.Name, "sys-fileextension")).FirstOrDefault();
                    var metadataFileName =
                        attachment?.MetaData.Where(x => string.Equals(x.Value?.Name, "filename")).FirstOrDefault();

                    // The names here are crossed: fileNameFromMetaData receives the
                    // "sys-fileextension" text and extensionFromMetaData receives the "filename"
                    // text.
                    fileNameFromMetaData = metadataFileNameExtension == null ? string.Empty : metadataFileNameExtension.Value.Value?.Text;
                    extensionFromMetaData = metadataFileName == null ? string.Empty : metadataFileName.Value.Value?.Text;
                }

                // Both parts must be non-empty. A name without an extension, or the reverse,
                // yields string.Empty rather than a partial name.
                if (!string.IsNullOrEmpty(extensionFromMetaData) && !string.IsNullOrEmpty(fileNameFromMetaData))
                {
                    // Because the variables are crossed, this writes the file name first, then the
                    // extension, with no separator added: "report" and ".pdf" give "report.pdf",
                    // but a stored "pdf" would give "reportpdf".
                    return string.Format(CultureInfo.CurrentCulture, "{0}{1}", extensionFromMetaData, fileNameFromMetaData);
                }
            }
            return string.Empty;
        }
    }
}
