/*
 * Gathers facts about files on Windows through FileStream and kernel32: whether a file can be
 * opened exclusively, its short 8.3-style name, an MD5 of its contents, and a Guid built from the
 * file index reported for an open handle. An instance pairs a file name with that Guid. The
 * filename constructor calls GetId right away, so the file must exist and be openable when the
 * object is built. The static helpers share no state and can be called in any order.
 */
using System;
using Microsoft.Win32.SafeHandles;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Sage.IO
{
    public class File
    {
        #region Windows API GetFileInformationByHandle

		[System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetFileInformationByHandle", SetLastError = true)]
		private static extern bool GetFileInformationByHandle(System.IntPtr hFile, out BY_HANDLE_FILE_INFORMATION lpFileInformation);
 

        /// <summary>
        /// Field order and types mirror the native structure that GetFileInformationByHandle fills,
        /// so they must not be reordered or resized.
        /// </summary>
        private struct BY_HANDLE_FILE_INFORMATION
		{
			public uint FileAttributes;
            public System.Runtime.InteropServices.ComTypes.FILETIME CreationTime;
            public System.Runtime.InteropServices.ComTypes.FILETIME LastAccessTime;
            public System.Runtime.InteropServices.ComTypes.FILETIME LastWriteTime;
			public uint VolumeSerialNumber;
			public uint FileSizeHigh;
			public uint FileSizeLow;
			public uint NumberOfLinks;
			public uint FileIndexHigh;
			public uint FileIndexLow;
		}

        #endregion Windows API GetFileInformationByHandle

        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetShortPathNameW", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern int GetShortPathName(
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)]
            string pathName,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)]
            StringBuilder shortName,
            int cbShortName);

        public static bool InUse(string filename)
        {
            try
            {
                System.IO.FileInfo F = new System.IO.FileInfo(filename);
                #pragma warning disable IDE0063 // Use simple 'using' statement
                // FileShare.None fails while any other handle is open, which is how use is
                // detected. FileNotFoundException derives from IOException, so a missing file also
                // reports true, while access-denied errors propagate.
                using (FileStream Stream = F.Open(System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None))
                {
                    return false;
                }
                #pragma warning restore IDE0063 // Use simple 'using' statement
            }
            catch (System.IO.IOException)
            {
                return true;
            }
        }

        public static string ShortName(string filename)
        {
            StringBuilder input = new StringBuilder(260);
            GetShortPathName(filename, input, 260);
            string result = input.ToString().ToUpperInvariant();
            // When the short name comes back empty, the uppercased input is returned instead, so
            // the result is uppercase either way.
            if (string.IsNullOrEmpty(result))
                return filename.ToUpperInvariant();
            else
                return result;
        }

        public static string ComputeChecksum(string filename)
        {
            System.IO.FileInfo F = new System.IO.FileInfo(filename);
            #pragma warning disable IDE0063 // Use simple 'using' statement
            using (MD5 md5 = MD5.Create())
            {
                using (var stream = F.Open(FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // FileShare.Read lets others read but blocks writers while hashing; the
                    // 16-byte digest becomes 32 uppercase hex characters.
                    return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", string.Empty).ToUpper(CultureInfo.InvariantCulture);
                }
            }
            #pragma warning restore IDE0063 // Use simple 'using' statement
        }

        public File()
        {
            // The parameterless form touches no file: it sets an empty name and Guid.Empty.
            this.Name = string.Empty;
            this.Id = Guid.Empty;
        }

        public File(string filename)
        {
            this.Name = filename;
            this.Id = GetId(this.Name);
        }

        /// <summary>
        /// Returns the underlying id for this filename - based upon internal NTFS details about the file.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        /// <remarks>
        /// Assumes NTFS and returns consistent results.
        /// </remarks>
        public static Guid GetId(string filename)
        {
            #pragma warning disable IDE0063 // Use simple 'using' statement
            // FileShare.ReadWrite lets this open succeed while other processes hold the file for
            // reading or writing.
            using (var Stream = new System.IO.FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                BY_HANDLE_FILE_INFORMATION FileInfo;
                // The raw handle is only borrowed from Stream, which stays open for the whole call
                // inside this using block.
                GetFileInformationByHandle(Stream.SafeFileHandle.DangerousGetHandle(), out FileInfo);
                var Bytes = new byte[16];
                // FileIndexHigh fills bytes 0-3 and FileIndexLow fills bytes 8-11, and the rest
                // stay zero; on little-endian hardware, high 1 and low 2 put 01 at index 0 and 02
                // at index 8.
                BitConverter.GetBytes(FileInfo.FileIndexHigh).CopyTo(Bytes, 0);
                BitConverter.GetBytes(FileInfo.FileIndexLow).CopyTo(Bytes, 8);
                return new Guid(Bytes);
            }
            #pragma warning restore IDE0063 // Use simple 'using' statement
        }


        public string? Name { get; protected set; }

        public Guid Id { get; protected set; }
    }
}
