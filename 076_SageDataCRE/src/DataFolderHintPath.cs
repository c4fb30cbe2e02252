/*
 * Holds one data folder entry of a company: its path, description, type, hide flag and id. It is
 * filled either through its setters or from a row of the company list file, and through
 * IDataFolderInfo only its path is visible.
 */
using Sage.Data.CRE.Connect.Internal;

namespace Sage.Data.CRE
{
   public class DataFolderHintPath : IDataFolderInfo
    {
        #region Properties and Fields
        private string _dataFolderHintPathId;
        public string DataFolderHintPathId
        {
            get { return _dataFolderHintPathId; }
            set { _dataFolderHintPathId = value; }
        }

        private string _dataFolderPath;
        public string DataFolderPath
        {
            get { return _dataFolderPath; }
            set { _dataFolderPath = value; }
        }

        /// <summary>
        /// Explicit implementation, so Path is reachable only through an IDataFolderInfo reference
        /// and cannot be set that way.
        /// </summary>
        string IDataFolderInfo.Path
        {
            get { return _dataFolderPath; }
        }

        private string _cachedDescription;
        public string Description
        {
            get { return _cachedDescription; }
            set { _cachedDescription = value; }
        }

        private int _cachedDataFolderType;
        public int DataFolderType
        {
            get { return _cachedDataFolderType; }
            set { _cachedDataFolderType = value; }
        }

        private bool _hide = false;
        public bool Hide
        {
            get { return _hide; }
            set { _hide = value; }
        }
        #endregion

        #region Construction
        public DataFolderHintPath()
        {
        }

        /// <summary>
        /// Copies path, description, type and hide flag from the file row; the id is not copied and
        /// stays null, and a null row leaves every field at its default.
        /// </summary>
        internal DataFolderHintPath(Sage.Data.CRE.Connect.Internal.CompanyList.DataFolderHintPathRow hintPathRow)
        {
            if (hintPathRow != null)
            {
                _dataFolderPath = hintPathRow.DataFolderPath;
                _cachedDescription = hintPathRow.Description;
                _cachedDataFolderType = hintPathRow.DataFolderType;
                _hide = hintPathRow.Hide;
            }
        }
        #endregion
    }
}
