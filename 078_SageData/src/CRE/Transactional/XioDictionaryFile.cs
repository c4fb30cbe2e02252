/*
 * Wraps a file number opened against a data folder's native handle, holding its name, cursor mode
 * and dictionary. Close passes the folder handle and file number to Module1.tq, clears this state
 * only when that call returns zero, and hands the return code to Module1.CheckXioStatus either
 * way. Dispose(true) goes through Close.
 */
using System;
using System.Runtime.InteropServices;

namespace Sage.Data.CRE.Transactional
{
    /// <summary>
    /// Virtual dictionary file is a link between the native engine and CRE.
    /// Its API refers to the engine's one.
    /// </summary>
    /// 
    public sealed partial class XioDictionaryFile : IVirtualDictionaryFile, IDisposable
    {
        private IVirtualDataFolder m_df;
        private string m_filename;
        private CursorMode m_mode;
        /// <summary>
        /// A zero file number marks the instance as not open, and Close then does nothing.
        /// </summary>
        private int m_fileNum;
        private IVirtualDictionary m_dict;

        unsafe private void* DataFolder => m_df.Handle.ToPointer();

        public XioDictionaryFile(IVirtualDataFolder df)
        {
            m_df = df;
            m_filename = string.Empty;
            m_mode = CursorMode.None;
            m_fileNum = 0;
            m_dict = null;
        }

        public string FileName => m_filename;

        public CursorMode Mode => m_mode;

        public int FileNum => m_fileNum;

        public IVirtualDictionary Dictionary => m_dict;

        unsafe public void Close()
        {
            if (m_fileNum!= 0)
            {
                int dis;
                dis = Module1.tq(m_df.Handle.ToPointer(), (short)m_fileNum);
                // On a nonzero code the fields are kept, so the instance still holds the file
                // number.
                if(dis == 0)
                {
                    m_dict = null;
                    m_filename = string.Empty;
                    m_mode = CursorMode.None;
                    m_fileNum = 0;
                }
                Module1.CheckXioStatus(dis);
            }
        }

        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Close();
            }
            else
            {
                GC.SuppressFinalize(this);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
