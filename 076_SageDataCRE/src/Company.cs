/*
 * Holds one company's id, name and list of data folder hint paths, as read from or written to the
 * company list file. AddPath keeps that list free of paths that differ only in letter case.
 */
using System;
using System.Collections.ObjectModel;

using Sage.Data.CRE.Connect.Internal;

namespace Sage.Data.CRE
{
    public class Company
    {
        #region Properties
        private string _companyId;
        public string CompanyId
        {
            get { return _companyId; }
            set { _companyId = value; }
        }

        private string _companyName;
        public string CompanyName
        {
            get { return _companyName; }
            set { _companyName = value; }
        }

        private Collection<DataFolderHintPath> _dataFolders = new Collection<DataFolderHintPath>();
        public Collection<DataFolderHintPath> DataFolders 
        {
            get { return _dataFolders; }
            set { _dataFolders = value; }
        }

        #endregion

        #region Construction
        #endregion

        #region Adding
        /// <summary>
        /// A path matching case-insensitively returns the stored entry: adding c:\data\ while
        /// C:\Data\ is stored returns the stored object and adds nothing. Callers must use the
        /// returned object, since the passed path's description, type and hide flag are then
        /// ignored.
        /// </summary>
        public DataFolderHintPath AddPath(DataFolderHintPath path)
        {
            foreach (DataFolderHintPath existingPath in _dataFolders)
            {
                if (String.Compare(existingPath.DataFolderPath, path.DataFolderPath, true) == 0)
                {
                    return existingPath;
                }
            }

            _dataFolders.Add(path);
            return path;
        }

        #endregion

    }
}
