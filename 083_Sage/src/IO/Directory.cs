/*
 * Represents a directory by its path plus a Guid identity, so that two different paths naming the
 * same folder can compare equal. Every constructor that takes a path computes the identity at once
 * through GetId. GetId opens the folder with CreateFile, reads a FILE_OBJECTID_BUFFER through
 * DeviceIoControl and turns its ObjectId bytes into a Guid. If that raises a Win32Exception, GetId
 * creates a hidden marker file in the folder and takes the identity from that file instead.
 * Equals, the equality operators and GetHashCode compare paths first and fall back to the stored
 * ids. Because of this, building, converting or comparing instances touches the disk and may write
 * the marker file.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.IO;
using System.Management;
using System.Windows.Forms;
using Microsoft.Win32.SafeHandles;

namespace Sage.IO
{
    [DebuggerDisplay("{Path}")]
    public class Directory
    {
        /// <summary>
        /// Native record filled by GetFileInformationByHandle; sequential layout keeps the fields
        /// in declaration order for the marshaler. Only FileIndexHigh and FileIndexLow are read,
        /// combined in GetMarkerFileInfo into one 64-bit index.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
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

        /// <summary>
        /// SetLastError lets GetFolderIdBuffer read the failure code with Marshal.GetLastWin32Error
        /// after a false return.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool DeviceIoControl(Microsoft.Win32.SafeHandles.SafeFileHandle hDevice, uint dwIoControlCode, nint lpInBuffer, uint nInBufferSize, [Out] nint lpOutBuffer, int nOutBufferSize, ref uint lpBytesReturned, nint lpOverlapped);

        /// <summary>
        /// Returns a SafeFileHandle, so the using block in GetFolderIdBuffer closes the handle even
        /// when an exception is thrown.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern SafeFileHandle CreateFile(string fileName, [MarshalAs(UnmanagedType.U4)] int dwDesiredAccess, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] System.IO.FileShare dwShareMode, nint securityAttrs_MustBeZero, [MarshalAs(UnmanagedType.U4)] System.IO.FileMode dwCreationDisposition, [MarshalAs(UnmanagedType.U4)] int dwFlagsAndAttributes, nint hTemplateFile_MustBeZero);

        /// <summary>
        /// Takes a raw handle, so the caller must keep the owning stream open for the whole call.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool GetFileInformationByHandle(nint hFile, out BY_HANDLE_FILE_INFORMATION lpFileInformation);

        /// <summary>
        /// Null Path and Guid.Empty Id; Equals treats this as equal to any instance whose path is
        /// null or empty.
        /// </summary>
        public Directory()
        {
            this.Path = null;
            this.Id = Guid.Empty;
        }

        /// <summary>
        /// The Id is computed eagerly, so construction can throw from GetId or create the marker
        /// file in the folder.
        /// </summary>
        public Directory(string path)
        {
            this.Path = path;
            Id = Directory.GetId(this.Path);
        }

        /// <summary>
        /// A null info leaves Path null and Id at Guid.Empty, the same state as the parameterless
        /// constructor.
        /// </summary>
        public Directory(DirectoryInfo info)
        {
            if (info != null)
            {
                this.Path = info.FullName;
                Id = Directory.GetId(this.Path);
            }
        }

        /// <summary>
        /// Both constructors run GetId, so comparing two paths can write the marker file into
        /// either folder.
        /// </summary>
        public static bool AreIdentical(string leftDirectory, string rightDirectory)
        {
            Directory left = new Directory(leftDirectory);
            Directory right = new Directory(rightDirectory);

            return left.Equals(right);
        }

        /// <summary>
        /// The marshaled ObjectId array is 16 bytes, the length the Guid constructor requires. Only
        /// a Win32Exception triggers the fallback; any other exception propagates to the caller.
        /// </summary>
        public static Guid GetId(string directory)
        {
            try
            {
                byte[] objectId = GetFolderIdBuffer(directory).ObjectId;
                return new Guid(objectId);
            }
            catch (Win32Exception)
            {
                // The using block only ensures the marker exists and is hidden; the stream is
                // closed before File.GetId reads the path.
                const string fileName = "S≡DMF";
                var path = System.IO.Path.Combine(directory, fileName);
                using (var file = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite))
                {
                    System.IO.File.SetAttributes(path, FileAttributes.Hidden);
                }

                return File.GetId(path);
            }
        }

        /// <summary>
        /// Rules checked in order: two null-or-empty paths are equal; otherwise both paths must be
        /// non-null, and a case-insensitive ordinal match wins. Ids are compared only when the
        /// paths differ and neither Id is empty. For example, "C:\Data" and "c:\data" match on path
        /// alone, while two different paths to one folder match through equal Ids.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool result = false;
            if(obj != null)
            {
                if(obj is Directory)
                {
                    var o = obj as Directory;

                    if(string.IsNullOrEmpty(Path) && string.IsNullOrEmpty(o.Path))
                    {
                        result = true;
                    }
                    else if (Path != null && o.Path != null)
                    {
                        if(Path.Equals(o.Path, StringComparison.OrdinalIgnoreCase))
                        {
                            result = true;
                        }
                        else if(Id != Guid.Empty && o.Id != Guid.Empty)
                        {
                            result = Id.Equals(o.Id);
                        }
                    }
                }
                else if(obj is string)
                {
                    // Wrapping the string runs the constructor, which computes an Id for that path
                    // before the comparison.
                    Directory directory = new Directory((string)obj);
                    return this.Equals(directory);
                }
            }

            return result;
        }

        /// <summary>
        /// Non-empty paths hash by Id, so instances that are equal through their Ids share a hash.
        /// Null or empty paths use reference hashing.
        /// </summary>
        public override int GetHashCode()
        {
            if (!string.IsNullOrEmpty(Path))
            {
                return Id.GetHashCode();
            }
            return base.GetHashCode();
        }

        /// <summary>
        /// Returns the object-ID hex from GetNTFSFolderId when it is available, otherwise the file
        /// index of a hidden marker file. A null or empty argument, or a folder that does not
        /// exist, yields null.
        /// </summary>
        private static string GetMarkerFileInfo(string directory)
        {
            string id = null;

            if (!string.IsNullOrEmpty(directory))
            {
                if (System.IO.Directory.Exists(directory))
                {
                    id = GetNTFSFolderId(directory);
                    if (string.IsNullOrEmpty(id))
                    {
                        // Do the poor man's fileID
                        var path = System.IO.Path.Combine(directory,"S≡DMF");
                        using (FileStream stream = System.IO.File.Open(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
                        {
                            System.IO.File.SetAttributes(path, FileAttributes.Hidden);
                            BY_HANDLE_FILE_INFORMATION objectFileInfo;
                            GetFileInformationByHandle(stream.SafeFileHandle.DangerousGetHandle(), out objectFileInfo);
                            // Example: FileIndexHigh 0x1 and FileIndexLow 0x2A give 0x10000002A,
                            // printed as 000000010000002A.
                            id = $"{((((long)objectFileInfo.FileIndexHigh) << 32) + objectFileInfo.FileIndexLow):X16}";
                        }
                    }
                }
            }

            return id;
        }

        /// <summary>
        /// Any exception becomes an empty string, which GetMarkerFileInfo reads as the signal to
        /// use the marker file. The bytes are joined without separators, so 16 bytes yield 32 hex
        /// characters; for example, 0A-1B becomes 0A1B.
        /// </summary>
        private static string GetNTFSFolderId(string folderPath)
        {
            try
            {
                byte[] objectId = GetFolderIdBuffer(folderPath).ObjectId;
                return BitConverter.ToString(objectId).Replace("-", string.Empty);
            }
            catch 
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// A failure of either native call is raised as a Win32Exception carrying the last Win32
        /// error.
        /// </summary>
        private static FILE_OBJECTID_BUFFER GetFolderIdBuffer(string path)
        {
            using (SafeFileHandle folderFileHandle = CreateFile(path,
                    int.MinValue,
                    FileShare.Read,
                    IntPtr.Zero,
                    FileMode.Open,
                    0x02000000,
                    IntPtr.Zero))
            {
                if (folderFileHandle == null || folderFileHandle.IsInvalid)
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }

                nint outBuffer = IntPtr.Zero;
                try
                {
                    FILE_OBJECTID_BUFFER buffer = new FILE_OBJECTID_BUFFER();
                    // The size follows the managed layout: 16 ObjectId bytes, 48 bytes for the
                    // three arrays in BirthInfo and 48 ExtendedInfo bytes, 112 in total.
                    int outBufferSize = Marshal.SizeOf(buffer);
                    outBuffer = Marshal.AllocHGlobal(outBufferSize);
                    uint bytesReturned = 0;
                    bool result = DeviceIoControl(
                                    folderFileHandle,
                                    0x0009009c,
                                    IntPtr.Zero,
                                    0,
                                    outBuffer,
                                    outBufferSize,
                                    ref bytesReturned,
                                    IntPtr.Zero);

                    if (!result)
                    {
                        throw new Win32Exception(Marshal.GetLastWin32Error());
                    }

                    var bufferType = typeof(FILE_OBJECTID_BUFFER);
                    // PtrToStructure copies the bytes into new managed arrays, so the returned
                    // struct stays valid after the finally block frees the unmanaged buffer.
                    buffer = (FILE_OBJECTID_BUFFER)Marshal.PtrToStructure(outBuffer, bufferType);
                    return buffer;
                }
                finally
                {
                    // Covers the case where AllocHGlobal threw before outBuffer was assigned.
                    if (outBuffer != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(outBuffer);
                    }
                }
            }
        }

        /// <summary>
        /// Each ByValArray is marshaled as an inline block of fixed length, so unmarshaling
        /// allocates every array at exactly its SizeConst length.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct FILE_OBJECTID_BUFFER
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] ObjectId;

            public Union BirthInfo;

            [StructLayout(LayoutKind.Sequential)]
            public struct Union
            {
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
                public byte[] BirthVolumeId;

                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
                public byte[] BirthObjectId;

                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
                public byte[] DomainId;
            }

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
            public byte[] ExtendedInfo;
        }
        public string Path { get; protected set; }
        /// <summary>
        /// Equals compares Ids only when neither is Guid.Empty, the value left by the parameterless
        /// constructor or a null DirectoryInfo.
        /// </summary>
        protected Guid Id { get; set; }

        /// <summary>
        /// A null left side equals only a null right side; otherwise Equals decides, and a null
        /// right side gives false.
        /// </summary>
        public static bool operator ==(Directory left, Directory right)
        {
            return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
        }

        public static bool operator !=(Directory left, Directory right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Equals wraps the string in a new Directory, which computes an Id for that path.
        /// </summary>
        public static bool operator == (Directory left, string right)
        {
            return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
        }

        public static bool operator !=(Directory left, string right)
        {
            return !(left == right);
        }

        /// <summary>
        /// The left string is always wrapped, even when null, before Equals runs; a null right side
        /// gives false.
        /// </summary>
        public static bool operator ==(string left, Directory right)
        {
            Directory leftDirectory = new Directory(left);
            return leftDirectory.Equals(right);
        }

        public static bool operator !=(string left, Directory right)
        {
            Directory leftDirectory = new Directory(left);
            return !leftDirectory.Equals(right);
        }

        /// <summary>
        /// Implicit conversions run the constructors, so each conversion computes an Id and may
        /// touch the disk.
        /// </summary>
        public static implicit operator Directory(string path)
        {
            return new Directory(path);
        }

        public static implicit operator Directory(DirectoryInfo directoryInfo)
        {
            return new Directory(directoryInfo);
        }
    }
}
