/*
 * Maps application interface settings between IAppInterface objects and rows of the
 * CTL_TS_INTERFACES table, using the connection passed to the constructor. The table is reached
 * through CommandString, which names the CTLInterfaceDefs procedure in a shared assembly.
 * CreateFilter picks one row by its source and destination application pair. PopulateRowFromObject
 * writes all five columns, and PopulateObjectFromRow builds a new AppInterface from them. Both
 * updates and removals are reported as allowed.
 */
using System.Data;
using Sage.Configuration;
using Sage.Data.AOF;

namespace Sage.Business.CRE
{
    /// <summary>
    /// Class that defines information to get to the ctl_ts_interfaces table in the control.idx file.
    /// </summary>
    class CTLInterfaceTableInfo : ITableInfo
    {
        /// <summary>
        /// CreateFilter and both populate methods share these column names, so a column is renamed
        /// in one place.
        /// </summary>
        public const string APP_INTERFACE_TABLE = "CTL_TS_INTERFACES";
        public const string SOURCE_APP_FIELD = "SRCAPPL";
        public const string DESTINATION_APP_FIELD = "DSTAPPL";
        public const string CREATE_ENTRIES_FIELD = "CRTENTR";
        public const string POSTING_SETTING_FIELD = "UPDCTRL";
        public const string CONTROL_TOTALS_FIELD = "CTRLTOT";

        /// <summary>
        /// Set once in the constructor and returned as is by ConnectionInfo.
        /// </summary>
        IConnectionInfo _connectionInfo;

        public CTLInterfaceTableInfo(IConnectionInfo connectionInfo)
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
            // The assembly path is resolved on each read. The command has three
            // semicolon-separated parts after Call: the resolved path, the type name, and
            // CTLInterfaceDefs.
            get { return string.Format("Call {0};Sage.Business.CRE.AppDataStoredProcedures;CTLInterfaceDefs", PathRegistrar.ResolveUrl("tsPath://Shared/Sage.Business.CRE.AppDataStoredProcedures.dll")); }
        }

        public string CreateFilter(object data)
        {
            IAppInterface appInterface = data as IAppInterface;

            // Source "A1" and destination "B2" give SRCAPPL = 'A1' AND DSTAPPL = 'B2'.
            string filter = string.Format("{0} = '{1}' AND {2} = '{3}'", SOURCE_APP_FIELD, appInterface.SourceApplication, DESTINATION_APP_FIELD, appInterface.DestinationApplication);
            return filter;
        }

        public bool CanUpdateData()
        {
            return true;
        }

        public bool CanRemoveData()
        {
            return true;
        }

        public void PopulateRowFromObject(DataRow row, object data)
        {
            IAppInterface appInterface = data as IAppInterface;

            row[SOURCE_APP_FIELD] = appInterface.SourceApplication;
            row[DESTINATION_APP_FIELD] = appInterface.DestinationApplication;
            row[CREATE_ENTRIES_FIELD] = appInterface.CreateEntries;
            // PopulateObjectFromRow reads this back through Convert.ToInt32 and a cast, so Manual
            // is stored as 1 and Automatic as 2.
            row[POSTING_SETTING_FIELD] = appInterface.PostingSetting;
            row[CONTROL_TOTALS_FIELD] = appInterface.ControlTotals;
        }

        public void PopulateObjectFromRow(out object data, DataRow row)
        {
            // The concrete AppInterface is needed because IAppInterface exposes only getters. The
            // out parameter is assigned before any column is read.
            data = new AppInterface();

            AppInterface appInterface = data as AppInterface;

            appInterface.SourceApplication = row[SOURCE_APP_FIELD] as string;
            appInterface.DestinationApplication = row[DESTINATION_APP_FIELD] as string;
            // Convert.ToBoolean accepts a bool, a number (nonzero is true) or the strings "True"
            // and "False".
            appInterface.CreateEntries = System.Convert.ToBoolean(row[CREATE_ENTRIES_FIELD]);
            appInterface.PostingSetting = (PostingSettingEnum)System.Convert.ToInt32(row[POSTING_SETTING_FIELD]);
            appInterface.ControlTotals = System.Convert.ToBoolean(row[CONTROL_TOTALS_FIELD]);
        }

        #endregion
    }
}
