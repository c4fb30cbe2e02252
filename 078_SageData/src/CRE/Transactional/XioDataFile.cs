#region Using Directives

using System;
using System.Runtime.InteropServices;

#endregion

namespace Sage.Data.CRE.Transactional
{
    /// <summary>
    /// Virtual data file is a link between the native engine and CRE.
    /// Its API refers to the engine's one.
    /// </summary>
    /// 

    public sealed partial class XioDataFile : IVirtualDataFile, IDisposable
    {
        #region Variables

        /// <summary>
        /// The folder's handle is read again at each engine call rather than kept here.
        /// </summary>
        private IVirtualDataFolder m_df;

        private string m_filename;

        private CursorMode m_mode;

        private int m_tgn;

        private int m_fileNum;

        private IVirtualDictionary m_dict;

        private IVirtualData m_data;

        #endregion

        #region Private Methods

        /// <summary>
        /// Gets the data folder
        /// </summary>
        /// 

        unsafe private void* DataFolder => m_df.Handle.ToPointer();

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="XioDataFile"/> class.
        /// </summary>
        /// 
        public XioDataFile(IVirtualDataFolder df)
        {
            m_df = df;
            m_filename = string.Empty;
            m_mode = CursorMode.None;
            // -1 is the same value Close restores, so it stands for the unset state of
            // TransactionGroup.
            m_tgn = -1;
            // Zero means no file is open, and Close skips the engine call while it stays zero.
            m_fileNum = 0;
            m_dict = null;
            m_data = null;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the file name
        /// </summary>
        /// 
        public string FileName => m_filename;

        /// <summary>
        /// Gets the mode
        /// </summary>
        /// 
        public CursorMode Mode => m_mode;

        /// <summary>
        /// Gets the transaction group number
        /// </summary>
        /// 
        public int TransactionGroup => m_tgn;

        /// <summary>
        /// Gets the file number
        /// </summary>
        /// 
        public int FileNum => m_fileNum;

        /// <summary>
        /// Gets the dictionary
        /// </summary>
        /// 
        public IVirtualDictionary Dictionary => m_dict;

        /// <summary>
        /// Gets the data
        /// </summary>
        /// 
        public IVirtualData Data => m_data;

        #endregion

        #region IVirtualDataFile

        /// <summary>
        /// Activate/Deactivate the key number of the file
        /// </summary>
        /// 
        unsafe public int ActivateKey(int keyNumber, [MarshalAs(UnmanagedType.U1)] bool activate)
        {
            // The engine's result goes straight back to the caller; unlike Close, it is not passed
            // to mr.
            if (activate)
            {
                IntPtr handle = m_df.Handle;
                // File and key numbers are narrowed to Int16; in an unchecked context 70000 wraps
                // to 4464 instead of failing.
                return Module1.tt(handle.ToPointer(), (Int16)m_fileNum, (Int16)keyNumber);
            }
            else
            {
                IntPtr handle = m_df.Handle;
                return Module1.tr(handle.ToPointer(), (Int16)m_fileNum, (Int16)keyNumber);
            }
        }

        /// <summary>
        /// Opens the specified file
        /// </summary>
        /// 
        public void Open(string filename, CursorMode mode)
        {
            Open(filename, 0, mode, true);
        }

        /// <summary>
        /// Close the file
        /// </summary>
        /// 
        unsafe public void Close()
        {
            // check the file is open
            if (m_fileNum != 0)
            {
                // close the file
                int retval;
                IntPtr handle = m_df.Handle;
                // State is cleared only when the engine returns zero, so after a failure the file
                // number stays set and Close can be called again; mr gets the result either way.
                retval = Module1.tq(handle.ToPointer(), (Int16)m_fileNum);
                if (retval == 0)
                {
                    // clean all
                    m_dict = null;
                    m_data = null;
                    m_filename = string.Empty;
                    m_tgn = -1;
                    m_mode = CursorMode.None;
                    m_fileNum = 0;
                }

                // report the return code
                Module1.CheckXioStatus(retval);
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Dispose
        /// </summary>
        /// 
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // check the disposing mode
            if (disposing)
            {
                // close the file
                Close();
            }
            else
            {
                // finalize
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// 
        public void Dispose()
        {
            // dispose
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
