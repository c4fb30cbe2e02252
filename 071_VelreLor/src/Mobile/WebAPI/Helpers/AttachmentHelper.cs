/*
 * Writes attachment bytes to a file under App_Data, in the subfolder named by the
 * AttachmentAppDataPath app setting, and returns the file name.
 * CreateAttachmentInLocalFileDirectory picks the extension and GetFileName composes the name.
 * WriteToFile resolves the full path through GetSaveFileName, which rejects names that resolve
 * outside that folder. GetSaveFileName needs a current HttpContext to map the path.
 */
using Sage.SQL.Common;
using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Web;

namespace VelreLor.Mobile.WebAPI.Helpers
{
    public static class AttachmentHelper
    {
        /// Create Attachment file according to the given Attachment and asThumbnail argument
        [CLSCompliant(false)]
        public static string CreateAttachmentInLocalFileDirectory(Attachment attachment, bool asThumbnail)
        {
            if (attachment == null)
            {
                throw new ArgumentNullException("Attachment cannot be null.");
            }

            // The attachment id becomes the base name. Thumbnails always use .png.
            string fileName = attachment._Id.ToString();            
            string fileExtension = ".png";
            if (!asThumbnail)
            {
                // Scans every metadata entry. If several are named sys-fileextension the last one
                // wins, and if none is, the .png default stays.
                foreach (var metaData in attachment.MetaData.Values)
                {
                    if (metaData.Name == "sys-fileextension")
                    {
                        fileExtension = metaData.Text;
                    }
                }
            }

            // Example: id abc with extension .pdf gives abc.pdf, and as a thumbnail it gives
            // abc_thumb.png.
            var attachmentFileName = GetFileName(fileName, fileExtension, asThumbnail);
            // WriteToFile returns false only when it attempts the write with null contents. That
            // result becomes an exception here.
            if (!WriteToFile(attachmentFileName, attachment.Contents))
            {
                throw new Exception(attachmentFileName + " was not created.");
            }
            return attachmentFileName;
        }

        public static string GetSaveFileName(string fileNameWithExtension)
        {
            string attachmentAppDataLocation = ConfigurationManager.AppSettings["AttachmentAppDataPath"];
            string baseFolder = HttpContext.Current.Server.MapPath("~/App_Data/" + attachmentAppDataLocation);
            string saveFileName = string.Format(CultureInfo.CurrentCulture, "{0}\\{1}", baseFolder, fileNameWithExtension);

            // Both paths are normalized with GetFullPath so segments such as .. are resolved
            // before the prefix test. The appended separator keeps a sibling folder such as
            // attachments2 from passing as attachments.
            string fullBaseFolder = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullSaveFileName = Path.GetFullPath(saveFileName);
            // The prefix comparison ignores case.
            if (!fullSaveFileName.StartsWith(fullBaseFolder, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("File name must refer to a file inside the attachment folder.", "fileNameWithExtension");
            }

            return saveFileName;
        }

        public static string GetFileName(string fileName, string fileExtension, bool isThumbnail)
        {
            // The _thumb suffix goes between the base name and the extension.
            return string.Format(CultureInfo.CurrentCulture, "{0}{1}{2}", fileName, (isThumbnail ? "_thumb" : string.Empty), fileExtension);
        }

        public static bool WriteToFile(string fileName, byte[] attachmentFile)
        {
            string fileNamewithLocation = GetSaveFileName(fileName);
            // When File.Exists reports the name passed in as present, nothing is written and true
            // is returned.
            if(!File.Exists(fileName))
            { 
                // FileMode.Create replaces any existing file at the resolved path.
                using (FileStream file = new FileStream(fileNamewithLocation, FileMode.Create, FileAccess.Write))
                {
                    if (null != attachmentFile)
                    {
                        file.Write(attachmentFile, 0, attachmentFile.Length);
                    }
                    else { return false; }

                }
            }
            return true;
        }
    }
}
