/*
 * Finds the SQL connection string builder for a replicated company database, identifying each
 * company by a GUID kept in a hidden marker file inside its data folder rather than by the
 * folder's path text. The cached lookups first install a preload action that connects, lists the
 * replicated databases and adds one entry per database under the key (upper-cased instance, user
 * name, marker GUID); they then ask the cache for the requested folder's key. The no-cache lookups
 * list the databases and compare marker GUIDs directly. Reading a marker creates the file when it
 * is missing, so a lookup can write into a data folder. ReadTableRowData separately selects named
 * columns from a dictionary table and copies each row as strings.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Sage.Cache;
using Sage.Diagnostics;
using Sage.SQL;

namespace Sage.BISQL
{
    public static class Reporting
    {
        /// <summary>
        /// Both caches are keyed by the upper-cased instance name, the user name and the marker GUID.
        /// Each fills itself through the preload action set just before each lookup.
        /// </summary>
        private static readonly PreLoad<Tuple<string, string, Guid>, SqlConnectionStringBuilder> ConnectionInformationCache = new PreLoad<Tuple<string, string, Guid>, SqlConnectionStringBuilder>();
        private static readonly PreLoad<Tuple<string, string, Guid>, SqlConnectionStringBuilder> PerUserConnectionInformationCache = new PreLoad<Tuple<string, string, Guid>, SqlConnectionStringBuilder>();
        /// <summary>
        /// This scope is passed to both secured-value calls in GetConnectionInformation.
        /// </summary>
        static DataProtectionScope ProtectionScope => DataProtectionScope.CurrentUser;

        /// <summary>
        /// Requires a stored SQL login for this instance and user; without one it throws before any
        /// connection is made. Only after that check are the instance and folder upper-cased, so
        /// the credential lookup sees the instance name as passed.
        /// </summary>
        public static SqlConnectionStringBuilder GetConnectionInformation(string sqlServerInstanceName, string pervasiveDataFolder, String userName)
        {
            using (ScopeLogger Logger = new ScopeLogger("Trace"))
            {
                // Get the appropriate SQL username and password from the security account string.
                string saveDataPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData, System.Environment.SpecialFolderOption.Create), "Sage");

                // The credential key lower-cases the user name, so "Alice" and "alice" both look
                // up "SQLLoginCredentials¦alice", while the cache key below keeps the name exactly
                // as passed.
                if (Sage.BISQL.SecuredAccounts.SecuredAccountData.HasSecuredValue_AnyDir(sqlServerInstanceName, "SQLLoginCredentials¦" + userName.ToLower(), saveDataPath, ProtectionScope) == false)
                {
                    throw new Exception("The user must first log into Northwind Accounting.");
                }

                string password = Sage.BISQL.SecuredAccounts.SecuredAccountData.RetrieveSecuredValue_AnyDir(sqlServerInstanceName, "SQLLoginCredentials¦" + userName.ToLower(), saveDataPath, ProtectionScope);

                // Make the server name upper case
                sqlServerInstanceName = sqlServerInstanceName.ToUpperInvariant();
                // Upper-casing affects only the logged text and the path handed to the marker
                // lookup. The cache key depends on the marker GUID, not on the folder text.
                pervasiveDataFolder = pervasiveDataFolder.ToUpperInvariant();
                var sageCompanyMarkerFile = GetSageCompanyMarkerFile(pervasiveDataFolder);
                Log.Information("SQLServerInstanceName = {0}", sqlServerInstanceName);
                Log.Information("PervasiveDataFolder = {0}", pervasiveDataFolder);
                Log.Information("SageCompanyMarkerFile = {0}", sageCompanyMarkerFile);
                // The action captures this call's instance, user name and password, so any fill it
                // triggers lists only the databases visible to that login and keys every entry
                // under that user.
                ConnectionInformationCache.SetPreLoadAction((cache) =>
                {
                    using (Server server = sqlServerInstanceName.GetServer(userName, password))
                    {
                        foreach (var replicatedDatabase in server.GetReplicatedDatabasesForCurrentUser())
                        {
                            using (Database database = server.GetDatabase(replicatedDatabase.DatabaseName))
                            {
                                // Each entry's GUID comes from the marker in the folder that the
                                // replicated database records, and reading it may create that
                                // marker. The builder is stored as obtained, inside the using
                                // block for the database.
                                cache.Add(new Tuple<string, string, Guid>(sqlServerInstanceName, userName, GetSageCompanyMarkerFile(replicatedDatabase.DataFolderPath.ToUpperInvariant())), database.ConnectionStringBuilder);
                            }
                        }
                    }
                });

                // The key pairs the upper-cased instance and the caller's user name with the
                // requested folder's marker GUID, matching the form the preload action uses.
                return ConnectionInformationCache.Get(new Tuple<string, string, Guid>(sqlServerInstanceName, userName, sageCompanyMarkerFile));
            }
        }

        /// <summary>
        /// A function to retrieve the SqlConnectionStringBuilder from the connected SQL Server based on the pervasive Data Folder UNC Path without the Cache
        /// </summary>
        /// <param name="server"></param>
        /// <param name="pervasiveDataFolder"></param>
        /// <returns></returns>
        public static SqlConnectionStringBuilder GetConnectionInformation_NoCache(Server server, string pervasiveDataFolder)
        {
            using (ScopeLogger Logger = new ScopeLogger("Trace"))
            {
                // The folder is used exactly as given. Only the marker GUIDs are compared, so
                // differences in path spelling or case do not prevent a match.
                var sageCompanyMarkerFile = GetSageCompanyMarkerFile(pervasiveDataFolder);

                Log.Information("SQLServerInstanceName = {0}", server.InstanceName);
                Log.Information("PervasiveDataFolder = {0}", pervasiveDataFolder);
                Log.Information("SageCompanyMarkerFile = {0}", sageCompanyMarkerFile);

                foreach (var replicatedDatabase in server.GetReplicatedDatabases())
                {
                    // Each candidate's folder is read in turn, creating a marker where one is
                    // missing, until the first matching GUID is found.
                    if (GetSageCompanyMarkerFile(replicatedDatabase.DataFolderPath) == sageCompanyMarkerFile)
                    {
                        using (Database database = server.GetDatabase(replicatedDatabase.DatabaseName))
                        {
                            return database.ConnectionStringBuilder;
                        }
                    }
                }

                // Reached only when no database's marker matches. The method returns null rather
                // than throwing.
                Log.Warning("Failed to determine the SQL Connection String for {0}, {1}", server.InstanceName, pervasiveDataFolder);

                return null;
            }
        }

        /// <summary>
        /// A function to retrieve the SqlConnectionStringBuilder from the connected SQL Server based on the pervasive Data Folder UNC Path as a specific user without the Cache
        /// </summary>
        /// <param name="sqlServerInstanceName"></param>
        /// <param name="pervasiveDataFolder"></param>
        /// <param name="strUserID"></param>
        /// <param name="strPassword"></param>
        /// <returns></returns>
        public static SqlConnectionStringBuilder GetConnectionInformation_NoCache_AnyUser(string sqlServerInstanceName, string pervasiveDataFolder, string strUserID = "", string strPassword = "")
        {
            using (ScopeLogger Logger = new ScopeLogger("Trace"))
            {
                var sageCompanyMarkerFile = GetSageCompanyMarkerFile(pervasiveDataFolder);

                Log.Information("SQLServerInstanceName = {0}", sqlServerInstanceName);
                Log.Information("PervasiveDataFolder = {0}", pervasiveDataFolder);
                Log.Information("SageCompanyMarkerFile = {0}", sageCompanyMarkerFile);
                // The optional credentials default to empty strings and are passed to GetServer
                // unchanged. The server is disposed whether a match is returned or the loop ends.
                using (Server server = sqlServerInstanceName.GetServer(strUserID, strPassword))
                {
                    foreach (var replicatedDatabase in server.GetReplicatedDatabases())
                    {
                        if (GetSageCompanyMarkerFile(replicatedDatabase.DataFolderPath) == sageCompanyMarkerFile)
                        {
                            using (Database database = server.GetDatabase(replicatedDatabase.DatabaseName))
                            {
                                return database.ConnectionStringBuilder;
                            }
                        }
                    }
                }

                Log.Warning("Failed to determine the SQL Connection String for {0}, {1}", sqlServerInstanceName, pervasiveDataFolder);

                return null;
            }
        }

        /// <summary>
        /// Same flow as GetConnectionInformation, with three differences: no stored credential is
        /// needed, the connection uses GetServer's parameterless overload, and databases are listed
        /// for the named user. Entries go into a separate cache, so they never mix with
        /// credential-based entries even when the keys are equal.
        /// </summary>
        public static SqlConnectionStringBuilder GetConnectionInformationForUser(string sqlServerInstanceName, string pervasiveDataFolder, String userName)
        {
            using (ScopeLogger Logger = new ScopeLogger("Trace"))
            {
                // Make the server name upper case
                sqlServerInstanceName = sqlServerInstanceName.ToUpperInvariant();
                pervasiveDataFolder = pervasiveDataFolder.ToUpperInvariant();
                var sageCompanyMarkerFile = GetSageCompanyMarkerFile(pervasiveDataFolder);
                Log.Information("SQLServerInstanceName = {0}", sqlServerInstanceName);
                Log.Information("PervasiveDataFolder = {0}", pervasiveDataFolder);
                Log.Information("SageCompanyMarkerFile = {0}", sageCompanyMarkerFile);
                PerUserConnectionInformationCache.SetPreLoadAction((cache) =>
                {
                    using (Server server = sqlServerInstanceName.GetServer())
                    {
                        // The user name chooses which databases are listed. It does not set the
                        // login used to connect.
                        foreach (var replicatedDatabase in server.GetReplicatedDatabasesForUser(userName))
                        {
                            using (Database database = server.GetDatabase(replicatedDatabase.DatabaseName))
                            {
                                cache.Add(new Tuple<string, string, Guid>(sqlServerInstanceName, userName, GetSageCompanyMarkerFile(replicatedDatabase.DataFolderPath.ToUpperInvariant())), database.ConnectionStringBuilder);
                            }
                        }
                    }
                });

                return PerUserConnectionInformationCache.Get(new Tuple<string, string, Guid>(sqlServerInstanceName, userName, sageCompanyMarkerFile));
            }
        }

        /// <summary>
        /// Replaces the contents of listRowData with one list of strings per row. Each inner list
        /// holds the columns in the same order as listColumnNames. The method returns true whenever
        /// it completes; connection or query errors propagate.
        /// </summary>
        public static Boolean ReadTableRowData(string strSQLServerInstanceName, string strDatabaseName, string strFilenamePrefix, string strFilenameExtension, short shTableID, List<string> listColumnNames, List<List<string>> listRowData)
        {
            listRowData.Clear();

            // implode the list of columns to form the column names selector for the SQL SELECT
            var strColumnList = string.Join(",", listColumnNames.Select(QuoteColumnName));

            // Gives names like "[Dict].[AR_DAT_RECORD_5]" for prefix "AR", extension "DAT" and ID
            // 5. Each "]" is doubled so that it stays inside the bracketed identifier, and a null
            // prefix or extension formats as empty text.
            var strTableName = string.Format(@"[Dict].[{0}_{1}_RECORD_{2}]", strFilenamePrefix?.Replace("]", "]]"), strFilenameExtension?.Replace("]", "]]"), shTableID);

            var strSQLSelect = @"SELECT " + strColumnList + @" FROM " + strTableName + @";";

            using (Server server = strSQLServerInstanceName.GetServer())
            {
                using (Database database = server.GetDatabase(strDatabaseName))
                {
                    using (Connection connection = database.CreateConnection())
                    {
                        using (Command command = connection.CreateCommand())
                        {
                            using (Reader reader = command.ExecuteQuery(strSQLSelect))
                            {
                                while (reader.Read())
                                {
                                    var stringList = new List<string>();

                                    // Fields are read by position, which lines up with the SELECT
                                    // list because both come from listColumnNames in the same
                                    // order.
                                    for (int i = 0; i < listColumnNames.Count; i++)
                                    {
                                        var strValue = reader.GetString(i);

                                        stringList.Add(strValue);
                                    }

                                    listRowData.Add(stringList);
                                }
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Brackets one column name and doubles any "]" inside it. A name already wrapped in
        /// brackets is unwrapped and un-escaped first, so it is not wrapped twice. For example,
        /// "x]y" becomes "[x]]y]", "[a]]b]" becomes "a]b" and then "[a]]b]" again, "[]" becomes
        /// "[]", and null becomes "[]". A lone "[" fails the length check and becomes "[[]".
        /// </summary>
        private static string QuoteColumnName(string columnName)
        {
            var name = columnName ?? string.Empty;
            if (name.Length > 1 && name.StartsWith("[") && name.EndsWith("]"))
            {
                name = name.Substring(1, name.Length - 2).Replace("]]", "]");
            }
            return "[" + name.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Returns the default GUID when the directory does not exist or any step throws; the
        /// exception is logged. Otherwise it reads the GUID stored in the folder's marker file, or
        /// creates that file with a new random GUID when it is absent.
        /// </summary>
        static Guid GetSageCompanyMarkerFile(string directory)
        {
            var value = Guid.Empty;
            try
            {
                if (Directory.Exists(directory))
                {
                    var filepath = Path.Combine(directory, "SageCompanyMarkerFile");
                    if (!File.Exists(filepath))
                    {
                        // The value is assigned before the write, so if writing or hiding the file
                        // throws, the fresh GUID is still returned even though it may not have
                        // been saved.
                        value = Guid.NewGuid();
                        File.WriteAllText(filepath, value.ToString());
                        File.SetAttributes(filepath, FileAttributes.Hidden);
                    }
                    else
                    {
                        // Content that does not parse as a GUID throws here and is caught, so the
                        // method returns the default GUID.
                        value = Guid.Parse(File.ReadAllText(filepath));
                    }
                }
            }
            catch (Exception e)
            {

                Log.Exception(e);
            }

            return value;
        }
    }
}
