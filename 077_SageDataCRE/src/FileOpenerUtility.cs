/*
 * Tracks one data file's number, status, path, creation flag and share mode. The credentialed
 * constructor passes folder, user ID and password to Module1.aqa as ANSI strings. Both open
 * methods go through one private helper and differ only by a create flag and a file code. Closing
 * passes a file number to Module1.apm and counts a zero result as success.
 */
using System;
using System.Runtime.InteropServices;

namespace Sage.Data.CRE {
    public partial class FileOpenerUtility : IDisposable 
    {
        private string m_dataFileNameAndPath;
        private short m_dataFileNum;
        private short m_XioStatus;
        private bool m_bFileCreated;
        private ushort m_shareMode;

        /// <summary>
        /// The data folder, user ID and password go to Module1.aqa only when the folder is not
        /// empty. Otherwise this matches the parameterless constructor, and m_bFileCreated keeps
        /// its default of false.
        /// </summary>
        public FileOpenerUtility(string strDataFolder, string strUserID, string strPassword)
        {
            m_dataFileNum = 0;
            m_XioStatus = 0;
            m_dataFileNameAndPath = string.Empty;
            m_shareMode = 0;

            if (!string.Equals(strDataFolder,""))
            {
                unsafe
                {
                    // Each string is copied to unmanaged memory as a null-terminated ANSI buffer
                    // so it can be passed as an sbyte pointer.
                    IntPtr dataFolderPtr = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(strDataFolder);
                    void* dataFolder = dataFolderPtr.ToPointer();

                    IntPtr userIDPtr = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(strUserID);
                    void* userID = userIDPtr.ToPointer();

                    IntPtr passwordPtr = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(strPassword);
                    void* password = passwordPtr.ToPointer();

                    Module1.aqa((sbyte*)dataFolder, (sbyte*)userID, (sbyte *)password);

                    // The buffers come from the unmanaged heap and the garbage collector never
                    // frees them, so they are released right after the call.
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)dataFolder);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)userID);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)password);
                }
            }
        }

        public FileOpenerUtility()
        {
            m_dataFileNum = 0;
            m_XioStatus = 0;
            m_dataFileNameAndPath = string.Empty;
            m_shareMode = 0;
            m_bFileCreated = false;
        }

        private void ReleaseResources()
        {
        }

        public short OpenDataFile(string file_name, string file_abbr)
        {
            // Passes create as false with file code 0, so the helper opens only.
            return OpenOrCreateDataFilePrivate(file_name, file_abbr, false, 0);
        }

        public short OpenOrCreateDataFile(string file_name, string file_abbr, short file_code)
        {
            return OpenOrCreateDataFilePrivate(file_name, file_abbr, true, file_code);
        }

        public bool CloseDataFile(short fileNum)
        {
            bool status = true;

            // A file number of 0 means no open file, so the method returns true without calling
            // Module1.apm.
            if( fileNum != 0)
            {
                if ((short)(Module1.apm(fileNum)) != 0)
                    status = false;
            }

            return status;
        }

        public bool CloseDataFile()
        {
            bool status = true;
            short fileNum = m_dataFileNum;

            if (fileNum != 0)
            {
                // The stored number is cleared only on a zero result, so after a failed close it
                // stays set and a later call can try again.
                if ((short)(Module1.apm(fileNum)) == 0)
                    m_dataFileNum = 0;
                else
                    status = false;      
            }

            return status;
        }

        public short XioStatus()
        {
            return m_XioStatus;
        }

        public string DataFileNameAndPath()
        {
            return m_dataFileNameAndPath;
        }

        public bool FileCreated()
        {
            return m_bFileCreated;
        }

        public void SetShareMode(bool bDenyAccess)
        {
            // Turns the flag into a numeric mode: 1 for deny access, 0 for shared.
            if (bDenyAccess)
                m_shareMode = 1;
            else
                m_shareMode = 0;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseResources();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Dispose(true) has already run the cleanup, so any finalizer is skipped.
            GC.SuppressFinalize(this);
        }
    }
}
