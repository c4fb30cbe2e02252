using System;
using System.Runtime.InteropServices;
using nint = System.IntPtr;

namespace Sage.Data.CRE.Transactional
{
    /// <summary>
    /// Summary description for DataFolder
    /// </summary>
    /// 
    [ComVisible(false)]
    public sealed partial class DataFolder : IVirtualDataFolder
    {
        /// <summary>
        /// IntPtr via the nint alias. It stays zero until Initialize sets it.
        /// </summary>
        private nint m_handle;			// handle to a data folder
        private string m_folder;
        private bool m_exclusive; // true if this is to be the most exclusive connection possible
        private bool m_upgradeControlFile;

        // The repositories open a folder by its path alone, or with a cursor mode, with no user or password.
        public DataFolder(string folder) : this(folder, CursorMode.Read, string.Empty, string.Empty) { }
        public DataFolder(string folder, CursorMode mode) : this(folder, mode, string.Empty, string.Empty) { }

        public DataFolder(string folder, CursorMode mode, string uid, string pwd)
        {
            m_handle = nint.Zero;
            m_folder = folder;
            // Only the CursorExclusive bit is tested. Other mode bits are ignored.
            m_exclusive = ((mode & CursorMode.CursorExclusive) != 0);
            // This overload always upgrades the control file.
            m_upgradeControlFile = true;
            // Runs last so the folder and flags are set before it uses them.
            Initialize(uid, pwd);
        }
        public DataFolder(string folder, CursorMode mode, string uid, string pwd, bool upgradeControlFile)
        {
            m_handle = nint.Zero;
            m_folder = folder;
            m_exclusive = ((mode & CursorMode.CursorExclusive) != 0);
            m_upgradeControlFile = upgradeControlFile;
            Initialize(uid, pwd);
        }

        public nint Handle
        {
            get
            {
                return m_handle;
            }
        }

        public string Path
        {
            get
            {
                return m_folder;
            }
        } 
    }
}
