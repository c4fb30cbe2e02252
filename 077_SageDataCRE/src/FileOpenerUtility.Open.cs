using System;

namespace Sage.Data.CRE {
    public partial class FileOpenerUtility
    {
        // Opens file_name (abbreviation file_abbr) in the data folder, creating it with file_code
        // when bCreate is set; keeps the number, status and name; 0 when it does not open.
        private short OpenOrCreateDataFilePrivate(string file_name, string file_abbr, bool bCreate, short file_code)
        {
            short fileNum;
            short status = 0;
            bool created = false;
            unsafe
            {
                IntPtr namePtr = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(file_name);
                IntPtr abbrPtr = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(file_abbr);
                try
                {
                    fileNum = Module1.apl((sbyte*)namePtr.ToPointer(), (sbyte*)abbrPtr.ToPointer(), file_code,
                        m_shareMode, bCreate, &status, &created);
                }
                finally
                {
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(namePtr);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(abbrPtr);
                }
            }

            m_XioStatus = status;
            m_bFileCreated = created;
            m_dataFileNum = fileNum;
            m_dataFileNameAndPath = fileNum > 0 ? file_name : string.Empty;
            return fileNum;
        }
    }
}
