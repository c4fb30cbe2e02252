/*
 * Maps FileLocation objects to rows of the file locations table, reached through the
 * CTLFileLocations procedure and the connection given to the constructor. CreateFilter identifies
 * a row by its file abbreviation alone. The two populate methods copy four columns each way
 * between a row and a FileLocation. Rows may be updated through this info but are reported as not
 * removable.
 */
using System.Data;
using Sage.Configuration;
using Sage.Data.AOF;

namespace Sage.Business.CRE
{
    /// <summary>
    /// Used to retrieve and save data to the ctl.idx file.
    /// </summary>
    class FileLocationsTableInfo : ITableInfo
    {
        /// <summary>
        /// Column names shared by CreateFilter and both populate methods.
        /// </summary>
        public const string FILE_ABBREVIATION_FIELD = "FILEABR";
        public const string FILE_CODE_FIELD = "FILECOD";
        public const string ASK_NAME_FIELD = "ASKNAME";
        public const string DATA_PATH_FIELD = "DATAPTH";

        /// <summary>
        /// Set once in the constructor and returned unchanged by ConnectionInfo.
        /// </summary>
        IConnectionInfo _connectionInfo;

        public FileLocationsTableInfo(IConnectionInfo connectionInfo)
        {
            _connectionInfo = connectionInfo;
        }

        #region ITableInfo Members

        public IConnectionInfo ConnectionInfo
        {
            get { return _connectionInfo; }
        }

        public string CommandString
        {
            // Uses the same shared assembly and type as the interface table, but names the
            // CTLFileLocations procedure.
            get { return string.Format("Call {0};Sage.Business.CRE.AppDataStoredProcedures;CTLFileLocations", PathRegistrar.ResolveUrl("tsPath://Shared/Sage.Business.CRE.AppDataStoredProcedures.dll")); }
        }

        public string CreateFilter(object data)
        {
            FileLocation fileLocation = data as FileLocation;

            // The abbreviation "AB" gives FILEABR = 'AB'. Only one column is matched, so a row is
            // identified by its abbreviation alone.
            string filter = string.Format("{0} = '{1}'", FILE_ABBREVIATION_FIELD, fileLocation.FileAbbreviation);
            return filter;
        }

        public bool CanUpdateData()
        {
            return true;
        }

        public bool CanRemoveData()
        {
            // Locations can be changed through this info but not deleted, unlike the interface
            // table, which allows both.
            return false;
        }

        public void PopulateRowFromObject(DataRow row, object data)
        {
            FileLocation fileLocation = data as FileLocation;

            row[FILE_ABBREVIATION_FIELD] = fileLocation.FileAbbreviation;
            row[FILE_CODE_FIELD] = fileLocation.FileCode;
            row[ASK_NAME_FIELD] = fileLocation.AskName;
            row[DATA_PATH_FIELD] = fileLocation.DataPath;
        }

        public void PopulateObjectFromRow(out object data, DataRow row)
        {
            // The out parameter gets a new FileLocation before its fields are filled from the row.
            data = new FileLocation();

            FileLocation fileLocation = data as FileLocation;

            fileLocation.FileAbbreviation = row[FILE_ABBREVIATION_FIELD] as string;
            // Convert.ToInt32 accepts numeric column types or numeric strings.
            fileLocation.FileCode = System.Convert.ToInt32(row[FILE_CODE_FIELD]);
            fileLocation.AskName = System.Convert.ToBoolean(row[ASK_NAME_FIELD]);
            // With as string, a non-string value such as DBNull becomes null instead of raising an
            // exception.
            fileLocation.DataPath = row[DATA_PATH_FIELD] as string;
        }

        #endregion
    }
}
