/*
 * Provides static data access for log records: it writes entries through a logger object loaded at
 * run time, stores and reads encrypted per-entry details files, and reads and updates log and
 * log-type datasets through an entity service built on the current session. Select methods tag
 * their datasets with an extended-property marker, and the log-type update methods send a dataset
 * to the service only when it carries the marker they expect, so those updates must receive
 * datasets from a matching select. The logger is created once into a static field and then reused.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.IO;
using System.Data;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Configuration;

using Sage.LinkedSourceCodeFiles;

namespace Sage.Logging.Internal
{
    #region Shared internals

    // This class gathers all functionality that is CDK-independent and reusable in the
    // different assemblies/components that need to operate on the Log entity.
    // DEVNOTE: The Data Services (within the CDK) are inherently CDK-dependent, but these
    // methods themselves ARE reusable.
    internal static class LogData
    {
        //--------------------------------------------------------------------
        private const string _logUpdate = "Log_Update";

        /// <summary>
        /// Each marker string serves as both key and value of the extended property; _logTypeSetup
        /// also names the entity view read by LogTypeSetupSelect.
        /// </summary>
        private const string _logTypeGetOne = "LogTypeGetOne";
        private const string _logTypeSetup = "LogTypeSetup";

        /// <summary>
        /// Only when the static logger is still null does this resolve the logging assembly path
        /// through PathRegistrar, load it and create its QuickLogEntry type; after one success the
        /// same instance is reused.
        /// </summary>
        private static void LoadLogger()
        {
            if (null == logger)
            {
                Assembly loggingAssembly = Assembly.LoadFrom(PathRegistrar.ResolveUrl(@"tspath://shared/Sage.STO.Logging.dll"));
                if (null == loggingAssembly)
                {
                    throw new ApplicationException("Failed to load Sage.STO.Logging");
                }
                // Assembly.CreateInstance returns null when the type is not found, and the as cast
                // gives null when it does not implement IQuickLogEntry; either case becomes the
                // exception below.
                logger = loggingAssembly.CreateInstance("Sage.STO.Logging.QuickLogEntry") as IQuickLogEntry;
                if (null == logger)
                {
                    throw new ApplicationException("Failed to load Sage.STO.Logging Log Entry object.");
                }
            }
        }

        private static ISession GetSession()
        {
            // Prefers the task's main session and falls back to SessionFactoryLoader only when
            // that is null; each data method asks again rather than caching a session.
            ISession session = new TaskSession().MainSession;
            if (null == session)
            {
                session = SessionFactoryLoader.GetSession();
            }
            return session;
        }

        /// <summary>
        /// Null details become an empty string, and the stylesheet id is passed only when the entry
        /// flags it as set; the logger's returned string is handed back unchanged.
        /// </summary>
        public static string LogCreateEntry(LogEntry le)
        {
            LoadLogger();
            string details = String.IsNullOrEmpty(le.Details) ? "" : le.Details;
            string styleSheetId = le.DetailsStyleSheetIdWasSet ? le.DetailsStyleSheetId : "";
            return logger.Log(le.Task, le.Message, details, (int)le.LogType, (int)le.Severity, styleSheetId);
        }

        /*
         * CreateDetails algorithm
         * IF DetailsAsString is not empty
         *      IF optional StyleSheet was provided, create new DetailsAsString = transform DetailsAsXml with StyleSheet
         *      Encrypt DetailsAsString with the EKB as key and LogId as IV
         *      Write ciphertext to the details file of the LogId, overwriting any existing one
         */
        public static void CreateDetails(string logId, string details, string detailsStyleSheetId)
        {
            // Null or empty details write nothing, so no details file is created or overwritten.
            if (!String.IsNullOrEmpty(details))
            {
                string detailsWithStyle = details;
                if (!String.IsNullOrEmpty(detailsStyleSheetId))
                {
                    // A stylesheet failure does not abort the write: it goes to the event log as a
                    // warning, and the error text is prefixed to the untransformed details, which
                    // are still stored.
                    try
                    {
                        detailsWithStyle = ApplyStyleSheet(details, detailsStyleSheetId);
                    }
                    catch (Exception e)
                    {
                        string errorMessage = string.Format(CultureInfo.CurrentCulture, Strings.CreateLogEntryStyleSheetErrorFormat, System.Environment.NewLine, e.Message);
                        Sage.Diagnostics.EventLogger.WriteMessage(Strings.Logging, errorMessage, Sage.Diagnostics.MessageType.Warning);
                        detailsWithStyle = string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}", errorMessage, System.Environment.NewLine, detailsWithStyle);
                    }
                }
                // The array named as IV comes from the ekb constant and the key array from the
                // first 8 ASCII characters of logId, so a logId shorter than 8 characters throws
                // ArgumentOutOfRangeException; GetDetails builds the same pair and both must
                // change together.
                byte[] iVBytes = System.Text.Encoding.ASCII.GetBytes(Sage.Logging.Internal.Constants.ekb);
                byte[] eKeyBytes = System.Text.Encoding.ASCII.GetBytes(logId.Substring(0, 8));
                // DetailsFilePath creates the details folder when absent; the file name is logId
                // plus the details extension.
                string detailsPathName = DetailsFilePath(logId);
                CryptoSerializer.EncryptStringToBinaryFile(detailsWithStyle, cryptoAlg, iVBytes, eKeyBytes, detailsPathName);
            }
        }

        /// <summary>
        /// Transforms only when details parse as XML and returns them unchanged otherwise; the
        /// stylesheet file is decrypted like details, but keyed with the first 8 characters of the
        /// stylesheet id.
        /// </summary>
        private static string ApplyStyleSheet(string details, string styleSheetId)
        {
            string detailsWithStyle = details;
            if (XmlXslHelper.StringIsValidXml(details) && !String.IsNullOrEmpty(styleSheetId))
            {
                byte[] iVBytes = System.Text.Encoding.ASCII.GetBytes(Constants.ekb);
                byte[] eKeyBytes = System.Text.Encoding.ASCII.GetBytes(styleSheetId.Substring(0, 8));

                string styleSheetPathName = StyleSheetFilePath(styleSheetId);
                string styleSheet = CryptoSerializer.DecryptBinaryFileToString(styleSheetPathName, cryptoAlg, iVBytes, eKeyBytes);

                detailsWithStyle = XmlXslHelper.TransformStringWithStringToString(details, styleSheet);
            }
            return detailsWithStyle;
        }

        public static DataSet LogSelectAllNoDetails()
        {
            // Reads the Log entity through the Log_UI-Grid view; the setup marker it adds is the
            // one LogTypeUpdateAll and LogTypeSetupUpdate check for.
            DataSet ds = EntityServiceFactory.Create(GetSession()).GetEntity(Sage.Logging.Internal.Constants.LogEntityName, "Log_UI-Grid", false);
            //DEVNOTE: It's very cheezy that we are flagging this DataSet to say we are in the process of retrieving the log setup. But it's just mad
            // economical to do this....
            ds.ExtendedProperties.Add(_logTypeSetup, _logTypeSetup);
            return ds;
        }

        /// <summary>
        /// Returns the Log row for one logId without details, through the Log_UI-Details-OneRow
        /// view.
        /// </summary>
        public static DataSet LogSelectOneRowNoDetails(string logId)
        {
            IEntityService entitySvc = EntityServiceFactory.Create(GetSession());

            Hashtable criteria = new Hashtable();
            criteria.Add("@logId", logId);

            return entitySvc.GetEntity(Sage.Logging.Internal.Constants.LogEntityName, "Log_UI-Details-OneRow", criteria, false);
        }

        /// <summary>
        /// Reads the Log_UI-Details-StyleSheet view for one log id; the encrypted details file
        /// itself is read by GetDetails.
        /// </summary>
        public static DataSet LogSelectDetailsForOneRow(string logId)
        {
            IEntityService entitySvc = EntityServiceFactory.Create(GetSession());

            Hashtable criteria = new Hashtable();
            criteria.Add("@LogId", logId);
            return entitySvc.GetEntity(Sage.Logging.Internal.Constants.LogEntityName, "Log_UI-Details-StyleSheet", criteria, false);
        }

        /// <summary>
        /// Reads the Log_Update view filtered by log type id, the dataset shape LogEntryUpdateOne
        /// then saves.
        /// </summary>
        public static DataSet LogSelectLogType(int logTypeId)
        {
            IEntityService entitySvc = EntityServiceFactory.Create(GetSession());

            Hashtable criteria = new Hashtable();
            criteria.Add("@LogTypeIdFK", logTypeId);
            return entitySvc.GetEntity(Sage.Logging.Internal.Constants.LogEntityName, _logUpdate, criteria, false);
        }

        /// <summary>
        /// Adds the Log_Update marker before saving; ExtendedProperties.Add throws
        /// ArgumentException when the key already exists, so a given dataset can pass through here
        /// only once.
        /// </summary>
        public static void LogEntryUpdateOne(DataSet ds, int logTypeId)
        {
            Hashtable criteria = new Hashtable();
            criteria.Add("@LogTypeIdFK", logTypeId);
            //Note: This is the ONLY place that the ext prop is written.
            ds.ExtendedProperties.Add(_logUpdate, _logUpdate);
            EntityServiceFactory.Create(GetSession()).UpdateEntity(ds, criteria);
        }


        /// <summary>
        /// DES is used for both details and stylesheet files, so files written under it decrypt
        /// only with the same algorithm.
        /// </summary>
        private static readonly CryptoAlgorithm cryptoAlg = CryptoAlgorithm.DES;

        /// <summary>
        /// Null until LoadLogger first succeeds; shared by LogCreateEntry and LogTypeSelected.
        /// </summary>
        private static IQuickLogEntry logger = null;

        //Returns true / false if the Details for the given logId exist.
        internal static bool GetDetails(string logId, out string details)
        {
            // Derives the same byte arrays as CreateDetails so a file written there decrypts here;
            // the result is true only when the decrypted text is non-empty.
            byte[] iVBytes = System.Text.Encoding.ASCII.GetBytes(Sage.Logging.Internal.Constants.ekb);
            byte[] eKeyBytes = System.Text.Encoding.ASCII.GetBytes(logId.Substring(0, 8));
            string detailsPathName = DetailsFilePath(logId);
            details = CryptoSerializer.DecryptBinaryFileToString(detailsPathName, cryptoAlg, iVBytes, eKeyBytes);
            return details.Length > 0;
        }
        /// <summary>
        /// Creates the folder on demand, so reads through this path create it too; for example
        /// logId ABCDEFGH12 gives ABCDEFGH12 plus the details extension inside
        /// DetailsInfo.DetailsFolder.
        /// </summary>
        private static string DetailsFilePath(string logId)
        {
            string fileName = logId + Sage.Logging.Internal.Constants.FileExtensionDetails;
            string folder = DetailsInfo.DetailsFolder;

            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            return System.IO.Path.Combine(folder, fileName);         
        }
        /// <summary>
        /// Unlike DetailsFilePath this never creates the folder, and an absent stylesheet file
        /// shows up during decryption in ApplyStyleSheet, which CreateDetails catches.
        /// </summary>
        private static string StyleSheetFilePath(string styleSheetId)
        {
            string fileName = styleSheetId + Sage.Logging.Internal.Constants.FileExtensionStyleSheet;
            return System.IO.Path.Combine(DetailsInfo.StyleSheetFolder, fileName);
        }

        public static DataSet LogTypeSelectOne(LogType logType, bool validate)
        {
            Hashtable criteria = new Hashtable();
            criteria.Add("@LogTypeId", (int)logType);

            // The GetOne marker added below is what lets LogTypeUpdateOne save this dataset later.
            DataSet ds = EntityServiceFactory.Create(GetSession()).GetEntity("Log", "LogType_GetOne", criteria, false);
            ds.ExtendedProperties.Add(_logTypeGetOne, _logTypeGetOne);

            // Only with validate set does a first table holding zero or several rows throw
            // LoggingException; otherwise the dataset is returned as read.
            if (validate && (ds.Tables[0] != null) && (ds.Tables[0].Rows.Count != 1))
            {
                throw new LoggingException(string.Format(System.Threading.Thread.CurrentThread.CurrentCulture, Strings.LogTypeInvalidFormat, (int)logType));
            }
            return ds;
        }

        /// <summary>
        /// Loads the logger first if needed, then asks it whether the given log type is selected.
        /// </summary>
        public static bool LogTypeSelected(LogType logType)
        {
            LoadLogger();
            return logger.LogTypeSelected((int)logType);
        }

        internal static void LogTypeUpdateOne(DataSet ds)
        {
            // String.Compare treats a null marker as less than the constant, so a dataset lacking
            // the GetOne marker is skipped without any error.
            if (0 == String.Compare((string)(ds.ExtendedProperties[_logTypeGetOne]), _logTypeGetOne))
            {
                EntityServiceFactory.Create(GetSession()).UpdateEntity(ds);
            }
        }

        internal static DataSet LogTypeSelectAll()
        {
            DataSet ds = EntityServiceFactory.Create(GetSession()).GetEntity("Log", "LogType", false);
            //DEVNOTE: It's very cheezy that we are flagging this DataSet to say we are in the process of retrieving the log setup. But it's just mad
            // economical to do this....
            ds.ExtendedProperties.Add(_logTypeSetup, _logTypeSetup);
            return ds;
        }

        internal static void LogTypeUpdateAll(DataSet ds)
        {
            // Accepts any dataset tagged with the setup marker, including those from
            // LogSelectAllNoDetails and LogTypeSetupSelect.
            if (0 == String.Compare((string)(ds.ExtendedProperties[_logTypeSetup]), _logTypeSetup))
            {
                EntityServiceFactory.Create(GetSession()).UpdateEntity(ds);
            }
        }

        internal static DataSet LogTypeSetupSelect(TaskSession taskSession)
        {
            // The task session is passed as the GetEntity criteria argument, while the service
            // itself is built from GetSession.
            DataSet ds = EntityServiceFactory.Create(GetSession()).GetEntity("Log", _logTypeSetup, taskSession, false);
            //DEVNOTE: It's very cheezy that we are flagging this DataSet to say we are in the process of retrieving the log setup. But it's just mad
            // economical to do this....
            ds.ExtendedProperties.Add(_logTypeSetup, _logTypeSetup);
            return ds;
        }

        internal static void LogTypeSetupUpdate(DataSet ds)
        {
            // Same marker check as LogTypeUpdateAll; untagged datasets are skipped without any
            // error.
            if (0 == String.Compare((string)(ds.ExtendedProperties[_logTypeSetup]), _logTypeSetup))
            {
                EntityServiceFactory.Create(GetSession()).UpdateEntity(ds);
            }
        }
}
#endregion
}
