using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace VelreLor.Mobile.WebAPI.Helpers
{
    /// <summary>
    /// Detects the mime type of a file based on mime type, registry and file extension checks.
    /// </summary>
    /// <remarks>
    ///  This class attempts to get mime type information from the file itself, using FindMimeFromData in urlmon.dll 
    ///  which looks at the file signature, or magic numbers at the beginning of the file, many files are simply ZIP files 
    ///  so the file extension is used to determine modern Office file mime types.
    ///  Reads a minimum of 256 bytes of the file if present, as per http://msdn.microsoft.com/en-us/library/ms775147(v=vs.85).aspx. The buffer
    ///  should not be larger than 4096 bytes because  FindMimeFromData fails on larger buffers. This fallback mechanism uses
    /// FindMimeFromData in urlmon.dll  which is used internally to determine the MIME type of a file. In the event this method does not determine a type by content, 
    /// we fallback to checking the registry for a match based on  th file extension. 
    /// </remarks>
    public class MimeTypeDetector
    {
        [DllImport("urlmon.dll", EntryPoint = "FindMimeFromData", CharSet = CharSet.Auto)]
        private static extern uint FindMimeFromData(
            uint pBC,
            [MarshalAs(UnmanagedType.LPStr)] string pwzUrl,
            [MarshalAs(UnmanagedType.LPArray)] byte[] pBuffer,
            uint cbSize,
            [MarshalAs(UnmanagedType.LPStr)] string pwzMimeProposed,
            uint dwMimeFlags,
            out IntPtr ppwzMimeOut,
            uint dwReserverd);

        /// <summary>
        /// Gets mime type from the file itself, by checking file signature in unmanaged code.
        /// </summary>
        /// <param name="sFilePath">The file path.</param>
        /// <param name="fileExtension">The file extension</param>
        /// <returns>The mime type, or null if none could be determined</returns>
        public static string GetMimeTypeFromFile(string sFilePath, string fileExtension)
        {
            // A missing file yields null, which Detect treats as unrecognised contents and falls
            // back to the registry.
            if (File.Exists(sFilePath))
            {
                // The buffer is always 256 bytes; a shorter file leaves the tail zero-filled, and
                // the full 256 bytes are still passed on.
                byte[] dataBuffer = new byte[256]; // FindMimeFromData buffer needs max size of 4096
                using (FileStream fs = new FileStream(sFilePath, FileMode.Open, FileAccess.Read))
                {
                    // A single Read may return fewer bytes than asked; the return value is not
                    // checked, so unread bytes stay zero.
                    if (fs.Length >= 256)
                        fs.Read(dataBuffer, 0, 256);
                    else
                        fs.Read(dataBuffer, 0, (int)fs.Length);
                }
                try
                {
                    IntPtr mimeTypePtr;
                    // The returned status is ignored; if no pointer is set, PtrToStringUni on a
                    // zero pointer gives null and the later checks handle it.
                    FindMimeFromData(0, null, dataBuffer, 256, null, 0, out mimeTypePtr, 0);
                    string mimeType = Marshal.PtrToStringUni(mimeTypePtr);
                    // The string was copied into managed memory above, so the COM-allocated buffer
                    // is freed here to avoid a leak per call.
                    Marshal.FreeCoTaskMem(mimeTypePtr);

                    // Modern Office files are ZIP packages, so content alone reports them as ZIP;
                    // the extension picks the specific Office type.
                    bool isPackage = string.Equals(mimeType, "application/x-zip-compressed");
                    bool isOctetStream = string.Equals(mimeType, "application/octet-stream");

                    if (!string.IsNullOrEmpty(fileExtension))
                    {
                        // Upper-casing makes the match case-insensitive, so ".docx" and ".DOCX"
                        // both map.
                        string uFileExtension = fileExtension.ToUpperInvariant();

                        if (uFileExtension.Equals(".DOCX") && isPackage)
                        {
                            return "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
                        }

                        if (uFileExtension.Equals(".XLSX") && isPackage)
                        {
                            return "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                        }

                        if (uFileExtension.Equals(".RPT") && isOctetStream)
                        {
                            return "application/crystal-report";
                        }
                        // PowerPoint extensions, like the other cases, need a matching content type.
                        if (uFileExtension.Equals(".PPTX") && isPackage)
                        {
                            return "application/vnd.openxmlformats-officedocument.presentationml.presentation";
                        }

                        if (uFileExtension.Equals(".PPT") && isOctetStream)
                        {
                            return "application/vnd.ms-powerpoint";
                        }
                    }

                    // Octet-stream means the content was not recognised, so it is treated like no
                    // result and Detect falls back to the registry.
                    if (!string.IsNullOrEmpty(mimeType) && !isOctetStream)
                    {
                        return mimeType;
                    }
                }
                catch { }
            }
            return null;
        }

        /// <summary>
        /// Gets mime type from the registry, in managed code.
        /// </summary>
        /// <param name="fileExtension">The file extension</param>
        /// <returns>The mime type, or null if none is registered</returns>
        public static string GetMimeTypeFromRegistry(string fileExtension)
        {
            string mimeType = null;
            // The extension must include the leading dot, as in ".pdf", to match a ClassesRoot
            // key.
            RegistryKey regKey = Registry.ClassesRoot.OpenSubKey(fileExtension);
            if (regKey != null && regKey.GetValue("Content Type") != null)
            {
                mimeType = regKey.GetValue("Content Type").ToString();
            }

            return mimeType;
        }

        /// <summary>
        /// Detects the type of an attachment as well as other bits of useful information
        /// </summary>
        /// <param name="filename">The filename</param>
        /// <param name="fileExtension">The file extension</param>
        /// <returns>Mime type result object which gives detailed info about the detected and validated mime type</returns>
        public static MimeTypeResult Detect(string filename, string fileExtension)
        {
            MimeTypeResult result = new MimeTypeResult();

            result.MimeType = GetMimeTypeFromFile(filename, fileExtension);

            // ValidFileContents is true only when the content check, not the registry, produced
            // the type.
            if (!string.IsNullOrWhiteSpace(result.MimeType))
            {
                result.ValidFileContents = true;
            }
            else
            {
                result.MimeType = GetMimeTypeFromRegistry(fileExtension);
                result.ValidFileContents = false;
            }

            // No type from either source means the file is rejected.
            if (string.IsNullOrWhiteSpace(result.MimeType))
            {
                result.IsBlackListed = true;
            }
            else
            {
                var item = MimeTypeListHelper.Item(result.MimeType);

                // A type missing from the configured list is rejected, so the list acts as an
                // allow list.
                if (item == null)
                {
                    result.IsBlackListed = true;
                }
                else
                {
                    result.IsBlackListed = item.IsBlackListed;
                }
            }

            return result;
        }
    }
}
