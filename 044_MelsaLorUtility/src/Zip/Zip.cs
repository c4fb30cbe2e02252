/*
 * Turns an object into a zip stream and back, and lists and sanitizes file names.
 * CompressJsonDefinition serializes the object to JSON in memory, rewinds it and hands it to
 * ZipUtil.Compress, which wraps it as one entry in a new memory stream. ZipUtil.Extract reverses
 * this, pouring every file entry into one stream. Each returned stream is rewound to position 0 so
 * callers can read it directly.
 */
using Newtonsoft.Json;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace MelsaLor.Utility.Zip
{
    /// <summary>
    /// Utitlity functions related to file
    /// </summary>
    public static class FileUtil
    {
        #region Properties
        /// <summary>
        /// Characters removed by SafeFileName on top of the platform's invalid file and path
        /// characters.
        /// </summary>
        private const string unsafeFileName = @"$_+!*'().,;/?:@=&<>#%{}|\^~[]";
        public static string reportFileExtention = ".rpt";
        public static string dashboardFileExtention = ".dshb";
        #endregion

        /// <summary>
        /// Compress the report definition.
        /// </summary>
        /// <param name="definition"></param>
        /// <returns></returns>
        public static Stream CompressJsonDefinition(object definition, JsonSerializerSettings defaultSetting, string objectName = "")
        {
            var mappedData = JsonConvert.SerializeObject(definition, defaultSetting);
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);
            writer.Write(mappedData);
            // StreamWriter buffers its text; without Flush the memory stream could be empty or
            // partial when compressed.
            writer.Flush();
            // Rewinding makes Compress copy from the first byte rather than from the end.
            stream.Position = 0;
            return ZipUtil.Compress(stream, objectName);
        }

        /// <summary>
        /// Get All File From Directory
        /// </summary>
        /// <param name="directory"></param>
        /// <param name="serchPattern">Example: *.rpt</param>
        /// <returns></returns>
        public static List<string> GetAllFileFromDirectory(string directory, string serchPattern = null)
        {
            // A missing directory yields an empty list instead of an exception.
            if (!Directory.Exists(directory))
            {
                return new List<string>();
            }

            // Directory.GetFiles searches only the top directory and returns full paths; without a
            // pattern every file is returned.
            var fileList = string.IsNullOrEmpty(serchPattern) ? Directory.GetFiles(directory): Directory.GetFiles(directory, serchPattern);
            return fileList.ToList();
        }

        /// <summary>
        /// Convert to be safe file name
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string SafeFileName(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }

            // Overlapping characters in the combined set only cause extra replacements that change
            // nothing.
            var invalidChars = string.Concat(unsafeFileName, new string(Path.GetInvalidFileNameChars()), new string(Path.GetInvalidPathChars()));

            foreach (var invalidChar in invalidChars)
            {
                // Characters are removed, not substituted, so "report.v1" becomes "reportv1"
                // because the dot is in the unsafe set.
                str = str.Replace(invalidChar.ToString(), string.Empty);
            }

            return str;
        }
    }

    /// <summary>
    /// Utitlity functions related to zip
    /// </summary>
    public static class ZipUtil
    {
        public static Stream Compress(Stream memStreamIn, string zipEntryName)
        {
            var zipOutputStream = new MemoryStream();

            // Specify compression level here
            var zipOutput = new ZipOutputStream(zipOutputStream);

            // Level 9 is the highest compression level.
            zipOutput.SetLevel(9);

            // Gather file entry
            var entry = new ZipEntry(zipEntryName) { DateTime = DateTime.Now };
            // The entry is stamped with the local current time.
            zipOutput.PutNextEntry(entry);

            // Fill zip stream with content
            StreamUtils.Copy(memStreamIn, zipOutput, new byte[4096]);

            zipOutput.CloseEntry();
            zipOutput.IsStreamOwner = false;    // False stops the Close also Closing the underlying stream.
            zipOutput.Close();                  // Must finish the ZipOutputStream before using outputMemStream.

            // Rewind so the caller reads the archive from its start.
            zipOutputStream.Position = 0;

            return zipOutputStream;
        }

        public static Stream Extract(Stream memStreamIn)
        {
            var decompressedStream = new MemoryStream();
            ZipFile zipFile = null;
            try
            {
                zipFile = new ZipFile(memStreamIn);

                foreach (ZipEntry zipEntry in zipFile)
                {
                    if (!zipEntry.IsFile)
                    {
                        continue;           // Ignore directories
                    }
                    var entryFileName = zipEntry.Name;

                    var buffer = new byte[4096];     // 4K is optimum
                    var zipStream = zipFile.GetInputStream(zipEntry);

                    // Every file entry is appended to the same stream with no separator, so
                    // several entries come back concatenated.
                    StreamUtils.Copy(zipStream, decompressedStream, buffer);
                }
            }
            finally
            {
                if (zipFile != null)
                {
                    // Clearing IsStreamOwner keeps the caller's input stream open after the zip
                    // file closes.
                    zipFile.IsStreamOwner = false;
                    zipFile.Close();
                }
            }

            // Rewind so the extracted content is read from its start.
            decompressedStream.Position = 0;

            return decompressedStream;
        }
    }
}
