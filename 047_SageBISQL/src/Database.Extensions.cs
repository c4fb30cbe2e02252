/*
 * Static extension methods on Database and Server that read field metadata, list items, formatting
 * results, security flags and replication timestamps from stored procedures and scalar functions,
 * and that wait for a detail row to show up after replication. Most readers open a fresh
 * connection and run one command inside WithDeadLockRetryTransaction. They map columns by ordinal
 * position and commit. The security and replication-time readers use a plain connection command
 * without that wrapper. WaitForReplicationOfPervasiveRecord first enqueues a change notice through
 * NotifyReplicator, then repeatedly launches an external process and polls for the row until it
 * matches or time runs out. The only shared state is a lock-guarded static cache from database
 * name to data folder path.
 */
using Sage.Diagnostics;
using Sage.SQL;
using Sage.Threading.Tasks;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Sage.BISQL.Entities;
using Sage.IO;
using Sage.Environment;

namespace Sage.BISQL
{
    public static class Database_Extensions
    {


        public static string FormatStringUsingTSFormat(this Database database, string stringToFormat, string formatFlags, ProgressControl progressControl = null)
        {
            // Starts as an empty string, so a SQL NULL from the function is returned as an empty
            // string rather than null.
            string result = string.Empty;
            // Each call opens its own connection and disposes it before returning; no connection
            // is shared between these methods.
            using (Connection connection = database.CreateConnection())
            {
                // The trailing arguments 3 and 1000 are handed to WithDeadLockRetryTransaction,
                // and the same pair is used by every retry-wrapped reader in this class.
                connection.WithDeadLockRetryTransaction((transaction) =>
                {
                    using (Command command = transaction.CreateCommand())
                    {
                        command.SetParameter("stringToFormat", stringToFormat);
                        command.SetParameter("formatFlags", formatFlags);

                        // Both inputs are bound as parameters and referenced by name in the call
                        // text, and the function's single value comes back as a boxed object.
                        object o = command.ExecuteScalarFunction("[Ixvafen].[tsFormat](@stringToFormat, @formatFlags)");

                        // DBNull is checked before the cast because casting DBNull to string would
                        // throw an InvalidCastException.
                        if (!(o is DBNull))
                        {
                            result = (string)o;
                        }
                    }

                    // The transaction is committed inside the lambda after the read. Every
                    // retry-wrapped reader here ends the same way.
                    transaction.Commit();
                }, 3, 1000);
            }
            return result;
        }



        public static FieldDefinition GetFieldDefinition(this Database database, string fileNameExtension, string fieldName, ProgressControl progressControl = null)
        {
            // Stays null when the procedure returns no rows, so callers must be ready for a null
            // FieldDefinition.
            FieldDefinition result = null;
            using (Connection connection = database.CreateConnection())
            {
                connection.WithDeadLockRetryTransaction((transaction) =>
                {
                    using (Command command = transaction.CreateCommand())
                    {
                        command.SetParameter("FileNameExtension", fileNameExtension);
                        command.SetParameter("FieldName", fieldName);

                        using (Reader reader = command.ExecuteStoredProcedure("[Ixvafen].[tsFieldDefinition]"))
                        {
                            // Only the first row is mapped. The break leaves the loop after it, so
                            // any further rows are ignored.
                            while (reader.Read())
                            {
                                result = ReadFieldDefinition(reader);
                                break;
                            }
                        }
                    }

                    transaction.Commit();
                }, 3, 1000);
            }
            return result;
        }



        public static IEnumerable<FieldDefinition> GetFieldDefinitionsByTableName(this Database database, string tableName, ProgressControl progressControl = null)
        {
            // Created outside the retry lambda and cleared at the start of each attempt.
            List<FieldDefinition> result = new List<FieldDefinition>();
            using (Connection connection = database.CreateConnection())
            {
                connection.WithDeadLockRetryTransaction((transaction) =>
                {
                    result.Clear();

                    using (Command command = transaction.CreateCommand())
                    {
                        command.SetParameter("TableName", tableName);

                        using (Reader reader = command.ExecuteStoredProcedure("[Ixvafen].[tsFieldDefinitionsByTableName]"))
                        {
                            while (reader.Read())
                            {
                                // Each row goes through ReadFieldDefinition, so this procedure
                                // must return the same column layout, in the same order, as
                                // tsFieldDefinition.
                                result.Add(ReadFieldDefinition(reader));
                            }
                        }
                    }

                    transaction.Commit();
                }, 3, 1000);
            }
            // Returns the list itself, which is empty rather than null when no rows match the
            // table name.
            return result;
        }


        /// <summary>
        /// Maps the reader's current row purely by ordinal position and leaves advancing the reader
        /// to the caller. Object initializer assignments run in textual order, so ix goes up by
        /// exactly one per property from 0. The initializer order is therefore the contract with
        /// both field definition procedures. Inserting, removing or reordering a line shifts every
        /// later column. For example, dropping the FileCode read would make TableID read column 2
        /// instead of column 3.
        /// </summary>
        private static FieldDefinition ReadFieldDefinition(Reader reader)
        {
            // Only Precision and Scale are read with GetInt32_Nullable; every other integer or
            // string column uses a non-nullable getter.
            int ix = 0;
            FieldDefinition result = new FieldDefinition()
            {
                ApplicationName = reader.GetString(ix++)
                ,FileNameExtension = reader.GetString(ix++)
                ,FileCode = reader.GetInt32(ix++)
                ,TableID = reader.GetInt32(ix++)
                ,IsHeader = reader.GetBoolean(ix++)
                ,FieldNumber = reader.GetInt32(ix++)
                ,FieldType = reader.GetInt32(ix++)
                ,FieldLength = reader.GetInt32(ix++)
                ,FieldCode = reader.GetInt32(ix++)
                ,NumberDecimalDigits = reader.GetInt32(ix++)
                ,DictionaryTableName = reader.GetString(ix++)
                ,DictionaryColumnName = reader.GetString(ix++)
                ,StandardTableName = reader.GetString(ix++)
                ,StandardShortTableName = reader.GetString(ix++)
                ,DefaultStandardColumnName = reader.GetString(ix++)
                ,StandardColumnName = reader.GetString(ix++)
                ,StandardShortColumnName = reader.GetString(ix++)
                ,CustomTableName = reader.GetString(ix++)
                ,CustomShortTableName = reader.GetString(ix++)
                ,CustomColumnName = reader.GetString(ix++)
                ,CustomShortColumnName = reader.GetString(ix++)
                ,DataType = reader.GetString(ix++)
                ,Length = reader.GetInt32(ix++)
                ,Precision = reader.GetInt32_Nullable(ix++)
                ,Scale = reader.GetInt32_Nullable(ix++)
                ,Description = reader.GetString(ix++)
                ,ClassType = reader.GetInt32(ix++)
                ,ClassNumber = reader.GetInt32(ix++)
                ,IsPrimaryKeyColumn = reader.GetBoolean(ix++)
                ,RequiresFormatting = reader.GetBoolean(ix++)
                ,SectionNumber= reader.GetInt32(ix++)
                ,Miscellaneous = reader.GetInt32(ix++)
                ,IncludeInWrittenChanges = reader.GetBoolean(ix++)
                ,DescriptionWasFormatted = reader.GetBoolean(ix++)
                ,DescriptionWasPluralized = reader.GetBoolean(ix++)
                ,DescriptionBreakPosition = reader.GetInt32(ix++)
                ,DefaultWidth = reader.GetInt32(ix++)
                ,MinimumHeaderWidth = reader.GetInt32(ix++)
                ,CountryCode = reader.GetInt32(ix++)
                ,ExcludeFromReports = reader.GetBoolean(ix++)
                ,ODBCOptions = reader.GetInt32(ix++)
                ,AuditRequired = reader.GetBoolean(ix++)
                ,PreventDeletingIfSet = reader.GetBoolean(ix++)
                ,Verify = reader.GetBoolean(ix++)
                ,RequiredInImport = reader.GetBoolean(ix++)
                ,ExtendedEditionOnly = reader.GetBoolean(ix++)
                ,UseTextField = reader.GetBoolean(ix++)
                ,RightJustify = reader.GetBoolean(ix++)
                ,Capitalize = reader.GetBoolean(ix++)
                ,SwitchName = reader.GetBoolean(ix++)
                ,UseComboBox = reader.GetBoolean(ix++)
                ,StampWithCurrentUser = reader.GetBoolean(ix++)
                ,NumberSuppressedZeroes = reader.GetInt32(ix++)
                ,IsSignedValue = reader.GetBoolean(ix++)
                ,IsPercentValue = reader.GetBoolean(ix++)
                ,IsTotalValue = reader.GetBoolean(ix++)
                ,DisplayWithCommas = reader.GetBoolean(ix++)
                ,DisplayIfZero = reader.GetBoolean(ix++)
                ,OnlyAllowNonzeroEntry = reader.GetBoolean(ix++)
                ,IncludeInAddedChanges = reader.GetBoolean(ix++)
                ,IsMonthAndYearValue = reader.GetBoolean(ix++)
                ,StampWithCurrentDate = reader.GetBoolean(ix++)
                ,IsElapsedTimeValue = reader.GetBoolean(ix++)
                ,StampWithCurrentTime = reader.GetBoolean(ix++)
                ,NumberSelections = reader.GetInt32(ix++)
                ,DefaultValue = reader.GetInt32(ix++)
                ,NumberDataBytes = reader.GetInt32(ix++)
                ,IsUserDefinedColumn = reader.GetBoolean(ix++)
                ,IsStoredEncrypted = reader.GetBoolean(ix++)
                ,IsSorted = reader.GetBoolean(ix++)
            };

            return result;
        }



        public static ICollection<TSListItem> GetComboItemsByFilenameExtensionAndFieldName(this Database database, string filenameExtension, string fieldName, int? itemIndex = null, ProgressControl progressControl = null) 
        {
            // Created outside the retry lambda and cleared at the start of each attempt.
            List<TSListItem> result = new List<TSListItem>();
            using (Connection connection = database.CreateConnection())
            {
                connection.WithDeadLockRetryTransaction((transaction) =>
                {
                    result.Clear();

                    using (Command command = transaction.CreateCommand())
                    {
                        command.SetParameter("FileNameExtension", filenameExtension);
                        command.SetParameter("FieldName", fieldName);

                        // When itemIndex is null, no ItemIndex parameter is added at all, so the
                        // procedure is called with only the two name parameters.
                        if (itemIndex.HasValue)
                        {
                            command.SetParameter("ItemIndex", itemIndex.Value);
                        }

                        using (Reader reader = command.ExecuteStoredProcedure("[Ixvafen].[tsListItem]"))
                        {
                            while (reader.Read())
                            {
                                // Columns are read at the fixed ordinals 2, 3, 5 and 6. Columns 0,
                                // 1 and 4 of the result set are not mapped, so the procedure's
                                // column order must keep those positions.
                                TSListItem item = new TSListItem();
                                item.ItemIndex = reader.GetInt32(2);
                                item.ShortName = reader.GetString(3);
                                item.FullDescription = reader.GetString(5);
                                item.IsDefaultValue = reader.GetBoolean(6);
                                result.Add(item);
                            }
                        }
                    }

                    transaction.Commit();
                }, 3, 1000);
            }
            // Returns an empty list, not null, when the procedure yields no rows.
            return result;
        }


        public static int GetComboItemsCountByFilenameExtension(this Database database, string filenameExtension)
        {
            int result = 0;
            using (Connection connection = database.CreateConnection())
            {
                connection.WithDeadLockRetryTransaction((transaction) =>
                {
                    using (Command command = transaction.CreateCommand())
                    {
                        command.SetParameter("FileNameExtension", filenameExtension);

                        using (Reader reader = command.ExecuteStoredProcedure("[Ixvafen].[tsCountListItemByExtension]"))
                        {
                            // If several rows come back, the first column of the last row wins.
                            // With no rows the count stays 0.
                            while (reader.Read())
                            {
                                result = reader.GetInt32(0);
                            }
                        }
                    }

                    transaction.Commit();
                }, 3, 1000);
            }
            return result;
        }



        public static ICollection<FieldSection> GetFieldSectionByTableInternal(this Database database, string tableName, string fieldName, ProgressControl progressControl = null) 
        {
            // Created outside the retry lambda and cleared at the start of each attempt.
            List<FieldSection> result = new List<FieldSection>();
            using (Connection connection = database.CreateConnection())
            {
                connection.WithDeadLockRetryTransaction((transaction) =>
                {
                    result.Clear();

                    using (Command command = transaction.CreateCommand())
                    {
                        command.SetParameter("TableName", tableName);
                        command.SetParameter("FieldName", fieldName);

                        using (Reader reader = command.ExecuteStoredProcedure("[Ixvafen].[tsFieldSectionByTableInternal]"))
                        {
                            while (reader.Read())
                            {
                                // index restarts at 0 for each row, giving ordinals 0 through 7
                                // for the eight properties in the order below.
                                int index = 0;

                                FieldSection item = new FieldSection();
                                // GetFieldSectionInternal maps its rows with this same inline
                                // column order, so a layout change in either procedure means
                                // editing the matching copy.
                                item.FieldCode = reader.GetInt32(index++);
                                item.Section = reader.GetInt32(index++);
                                item.Description = reader.GetString(index++);
                                item.FieldType = reader.GetInt32(index++);
                                item.Length = reader.GetInt32(index++);
                                item.Punctuation = reader.GetString(index++);
                                item.RightJustify = reader.GetBoolean(index++);
                                item.Capitals = reader.GetBoolean(index++);
                                result.Add(item);
                            }
                        }
                    }

                    transaction.Commit();
                }, 3, 1000);
            }
            return result;
        }



        public static ICollection<FieldSection> GetFieldSectionInternal(this Database database, int fieldCode, string sectionNumbers, ProgressControl progressControl = null) 
        {
            // Created outside the retry lambda and cleared at the start of each attempt.
            List<FieldSection> result = new List<FieldSection>();
            using (Connection connection = database.CreateConnection())
            {
                connection.WithDeadLockRetryTransaction((transaction) =>
                {
                    result.Clear();

                    using (Command command = transaction.CreateCommand())
                    {
                        command.SetParameter("FieldCode", fieldCode);
                        // sectionNumbers is passed through as a single string; any splitting of it
                        // happens inside the procedure.
                        command.SetParameter("SectionNumbers", sectionNumbers);

                        using (Reader reader = command.ExecuteStoredProcedure("[Ixvafen].[tsFieldSectionInternal]"))
                        {
                            while (reader.Read())
                            {
                                // Same ordinal mapping as GetFieldSectionByTableInternal, from
                                // FieldCode at 0 to Capitals at 7.
                                int index = 0;

                                FieldSection item = new FieldSection();
                                item.FieldCode = reader.GetInt32(index++);
                                item.Section = reader.GetInt32(index++);
                                item.Description = reader.GetString(index++);
                                item.FieldType = reader.GetInt32(index++);
                                item.Length = reader.GetInt32(index++);
                                item.Punctuation = reader.GetString(index++);
                                item.RightJustify = reader.GetBoolean(index++);
                                item.Capitals = reader.GetBoolean(index++);
                                result.Add(item);
                            }
                        }
                    }

                    transaction.Commit();
                }, 3, 1000);
            }
            return result;
        }



        public static string GetFieldSectionDescriptionInternal(this Database database, int fieldCode, int sectionNumber, string flags, ProgressControl progressControl = null)
        {
            // Stays null when the procedure returns no rows.
            string result = null;
            using (Connection connection = database.CreateConnection())
            {
                connection.WithDeadLockRetryTransaction((transaction) =>
                {
                    using (Command command = transaction.CreateCommand())
                    {
                        command.SetParameter("FieldCode", fieldCode);
                        command.SetParameter("SectionNumber", sectionNumber);
                        command.SetParameter("Flags", flags);

                        using (Reader reader = command.ExecuteStoredProcedure("[Ixvafen].[tsFieldSectionDescInternal]"))
                        {
                            // Keeps the first column of the last row read, overwriting any earlier
                            // row.
                            while (reader.Read())
                            {
                                result = reader.GetString(0);
                            }
                        }
                    }

                    transaction.Commit();
                }, 3, 1000);
            }
            return result;
        }

        public static Tuple<string, List<string>> GetCustomListWithDefault(this Database database, int fieldCode)
        {
            // Stays null when the function returns SQL NULL or an empty string, so callers must
            // check for null before using Item1 or Item2.
            Tuple<string, List<string>> result = null;

            using (Connection connection = database.CreateConnection())
            {
                connection.WithDeadLockRetryTransaction((transaction) =>
                {
                    using (Command command = transaction.CreateCommand())
                    {
                        // fieldCode is an int formatted directly into the call text rather than
                        // bound as a parameter, so no SetParameter call precedes it.
                        object o = command.ExecuteScalarFunction($"[dbo].[GetCustomListByCode]({fieldCode})");
                        if (!(o is DBNull))
                        {
                            string customListResults = (string)o;
                            if (customListResults.Length > 0)
                            {
                                // Splits on commas only. For example, "Red, Blue, Green" becomes
                                // "Red", " Blue" and " Green" before trimming.
                                var customList = customListResults.Split(',').ToList();
                                // TrimStart with an empty char array trims leading white space, so
                                // " Blue" becomes "Blue". Trailing spaces are kept.
                                customList = customList.Select(x => x.TrimStart(new char[] { })).ToList();
                                // The first entry is the default and is removed from the list.
                                // "Red, Blue, Green" yields default "Red" with the list Blue,
                                // Green, and a lone "Red" yields default "Red" with an empty list.
                                var defaultValueResult = customList[0];
                                customList.RemoveAt(0);
                                result = new Tuple<string, List<string>>(defaultValueResult, customList);
                            }
                        }
                    }

                    transaction.Commit();
                }, 3, 1000);
            }
            return result;
        }

        public static int GetGeneralDateFormat(this Database database)
        {
            int result = 0;
            using (Connection connection = database.CreateConnection())
            {
                connection.WithDeadLockRetryTransaction((transaction) =>
                {
                    using (Command command = transaction.CreateCommand())
                    {
                        using (Reader reader = command.ExecuteStoredProcedure($"[dbo].[GetGeneralDateFormat]"))
                        {
                            // The first column of the last row wins. The method returns 0 when the
                            // procedure yields no rows.
                            while (reader.Read())
                            {
                                result = reader.GetInt32(0);
                            }
                        }
                    }

                    transaction.Commit();
                }, 3, 1000);
            }
            return result;
        }

        /// <summary>
        /// Uses connection.CreateCommand directly instead of the retry-wrapped transaction used by
        /// the readers above, so the query runs once with no explicit transaction.
        /// </summary>
        public static bool IsIxvafenCRESecurityEnabled(this Database database)
        {
            using (Connection connection = database.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    // The scalar is cast straight to bool, so the query must produce a non-null
                    // bit value.
                    return (bool)command.ExecuteScalar($"SELECT [Authentication_Enabled] FROM [dbo].[QXM_MASTER__AUTHENTICATION_POLICY];");
                }
            }
        }



        /// <summary>
        /// Reads the same policy table as IsIxvafenCRESecurityEnabled and carries the same non-null
        /// assumption.
        /// </summary>
        public static bool IsIxvafenCRERLSSecurityEnabled(this Database database)
        {
            using (Connection connection = database.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    return (bool)command.ExecuteScalar($"SELECT [RLS_Enabled_for_SQL] FROM [dbo].[QXM_MASTER__AUTHENTICATION_POLICY];");
                }
            }
        }



        public static DateTime? GetLastSuccessfulReplicationStartTime(this Database database)
        {
            DateTime? result;

            // No transaction or retry wrapper is used, and the function is evaluated once on a
            // fresh connection. The three getters below follow the same shape with a different
            // function.
            using (Connection connection = database.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    object o = command.ExecuteScalarFunction($"[Company].[GetLastSuccessfulReplicationStartTime]()");
                    // A SQL NULL arrives as DBNull and maps to null. Any other value is unboxed as
                    // DateTime, so the function must return a datetime-compatible value.
                    result = o is DBNull ? null : ((DateTime?)o);
                }
            }

            return result;
        }



        public static DateTime? GetLastSuccessfulReplicationEndTime(this Database database)
        {
            DateTime? result;

            using (Connection connection = database.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    object o = command.ExecuteScalarFunction($"[Company].[GetLastSuccessfulReplicationEndTime]()");
                    result = o is DBNull ? null : ((DateTime?)o);
                }
            }

            return result;
        }



        public static DateTime? GetLastReplicationStartTime(this Database database)
        {
            DateTime? result;

            using (Connection connection = database.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    object o = command.ExecuteScalarFunction($"[Company].[GetLastReplicationStartTime]()");
                    result = o is DBNull ? null : ((DateTime?)o);
                }
            }

            return result;
        }



        public static DateTime? GetLastReplicationEndTime(this Database database)
        {
            DateTime? result;

            using (Connection connection = database.CreateConnection())
            {
                using (Command command = connection.CreateCommand())
                {
                    object o = command.ExecuteScalarFunction($"[Company].[GetLastReplicationEndTime]()");
                    result = o is DBNull ? null : ((DateTime?)o);
                }
            }

            return result;
        }



        // Adds an entry to the replication ChangeQueue table so the Replicator is notified of the change.
        private static void NotifyReplicator(string instanceName, string tableName, Guid? rowId = null)
        {
            // Any exception from resolving the server, opening the configuration database or
            // running the procedure is logged and swallowed, so the method returns normally even
            // when nothing was enqueued.
            try
            {
                // The server, configuration database, connection and command are each created for
                // this one call and disposed in reverse order on exit.
                using (Server server = instanceName.GetServer())
                {
                    using (Database database = server.GetConfigurationDatabase())
                    {
                        using (Connection connection = database.CreateConnection())
                        {
                            using (Command command = connection.CreateCommand())
                            {
                                command.SetParameter("TableName", tableName);
                                command.SetParameter("When", DateTime.UtcNow);
                                command.SetParameter("Type", "Modified");
                                command.SetParameter("RowId", rowId);

                                // The procedure's scalar is unboxed to int and used as the
                                // enqueued row count. This overload passes four arguments, without
                                // the database name that the Connection overload sends.
                                int count = (int)command.ExecuteScalar("EXEC [Replicator].[ChangeQueue_Enqueue_ForTableName] @TableName, @When, @Type, @RowId;");
                                // A count of zero produces no log line; only positive counts are
                                // logged.
                                if (count > 0)
                                {
                                    Log.Information("     MP => Enqueued {0} rows for {1}", count, tableName);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Log.Exception(exception);
            }
        }



        /// <summary>
        /// Enqueues through the caller's connection instead of opening a new server connection. The
        /// three-part procedure name reaches the PelraRoGlobalConfiguration database from whatever
        /// database the connection is on.
        /// </summary>
        private static void NotifyReplicator(Connection connection, string tableName, Guid? rowId = null)
        {
            try
            {
                using (Command command = connection.CreateCommand())
                {
                    command.SetParameter("TableName", tableName);
                    command.SetParameter("When", DateTime.UtcNow);
                    command.SetParameter("Type", "Modified");
                    // DBName is taken from the connection's own database, so the notice is tied to
                    // the database the caller connected to.
                    command.SetParameter("DBName", connection.Database.Name);
                    command.SetParameter("RowId", rowId);

                    int count = (int)command.ExecuteScalar("EXEC [PelraRoGlobalConfiguration].[Replicator].[ChangeQueue_Enqueue_ForTableName] @TableName, @When, @Type, @DBName, @RowId;");
                    if (count > 0)
                    {
                        Log.Information("     MP => Enqueued {0} rows for {1}", count, tableName);
                    }
                }
            }
            catch (Exception exception)
            {
                // Failures are logged and swallowed, so WaitForReplicationOfPervasiveRecord goes
                // on polling even if enqueuing failed.
                Log.Exception(exception);
            }
        }



        // Cache of the logical database name to the physical data folder path
        static object databaseNameToFolderCacheLock = new object();
        /// <summary>
        /// Read and written only under databaseNameToFolderCacheLock. Entries are added once per
        /// database name and never removed or refreshed, so a folder change for an already cached
        /// name is not seen during the life of the process.
        /// </summary>
        static Dictionary<string, string> databaseNameToFolderCache = new Dictionary<string, string>();

        /// <summary>
        /// Resolves the database's data folder on first use, then starts JalroBex.exe with the
        /// testconnection argument and the quoted folder. Process.Start returns without waiting for
        /// the launched process to finish.
        /// </summary>
        static void ConnectToPervasiveInSeparateProcess(Database database)
        {
            lock (databaseNameToFolderCacheLock)
            {
                string dataFolder;
                if (!databaseNameToFolderCache.TryGetValue(database.Name, out dataFolder))
                {
                    // The folder comes from the server's replicated-database entry for the current
                    // user that matches this database name.
                    dataFolder = database.Server.GetReplicatedDatabasesForCurrentUser_ByDatabaseName(database.Name).DataFolderPath;
                    // Converts the local file-share path to an absolute path and then to its short
                    // form before caching, so later calls reuse the converted value.
                    dataFolder = Sage.IO.File.ShortName(Environment.FileShare.ConvertLocalFileSharePathToAbsolutePath(dataFolder, true));
                    databaseNameToFolderCache.Add(database.Name, dataFolder);
                }
                // Runs inside the lock, so concurrent callers start their processes one at a time.
                // It runs on every call, whether or not the folder was cached.
                Process.Start("JalroBex.exe", $"testconnection \"{dataFolder}\"");
            }
        }



        /// <summary>
        /// Given a Pervasive detail record rowId and rowVersion, waits until the record has been replicated, or for
        /// the timeout to elapse.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <param name="databaseName">The database name.</param>
        /// <param name="tableName">The table name.</param>
        /// <param name="rowId">The row id.</param>
        /// <param name="rowVersion">The row version.</param>
        /// <param name="timeoutInMilliseconds">The timeout in milliseconds.</param>
        /// <param name="delete">true if the row is being deleted and therefore you are now waiting for the record to go away.</param>
        /// <param name="samplePeriodInMilliseconds">How long to wait between checks, in milliseconds.</param>
        public static bool WaitForReplicationOfPervasiveRecord(this Server server, string databaseName, string tableName, Guid rowId, string rowVersion, int timeoutInMilliseconds, bool delete = false, int samplePeriodInMilliseconds = 1000)
        {
            // Opens the named database, delegates to the Database overload, and disposes the
            // database once the wait returns.
            using (Database database = server.GetDatabase(databaseName))
            {
                return WaitForReplicationOfPervasiveRecord(database, tableName, rowId, rowVersion, timeoutInMilliseconds, delete, samplePeriodInMilliseconds);
            }
        }
        


        /// <summary>
        /// Given a Pervasive detail record rowId and rowVersion, waits until the record has been replicated, or for
        /// the timeout to elapse.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <param name="tableName">The table name.</param>
        /// <param name="rowId">The row id.</param>
        /// <param name="rowVersion">The row version.</param>
        /// <param name="timeoutInMilliseconds">The timeout in milliseconds.</param>
        /// <param name="delete">true if the row is being deleted and therefore you are now waiting for the record to go away.</param>
        /// <param name="samplePeriodInMilliseconds">How long to wait between checks, in milliseconds.</param>
        public static bool WaitForReplicationOfPervasiveRecord(this Database database, string tableName, Guid rowId, string rowVersion, int timeoutInMilliseconds, bool delete = false, int samplePeriodInMilliseconds = 1000)
        {
            // Stays false unless a poll sees the expected state before the timeout.
            bool result = false;
            // A zero timeout skips everything, including the replicator notice and any sleep, and
            // returns false at once.
            if (timeoutInMilliseconds != 0)
            {
                // A sample period longer than the timeout is cut to half the timeout. For example,
                // a 500 ms timeout with the default 1000 ms period polls every 250 ms.
                if (samplePeriodInMilliseconds > timeoutInMilliseconds)
                {
                    samplePeriodInMilliseconds = timeoutInMilliseconds / 2;
                }

                // With a null database nothing is queried. The else branch sleeps for the whole
                // timeout and then returns false.
                if (database != null)
                {
                    Stopwatch stopwatch = new Stopwatch();
                    using (Connection connection = database.CreateConnection())
                    {
                        // Enqueue the record in the global ChangeQueue for faster replication.
                        NotifyReplicator(connection, tableName, rowId);

                        using (Command command = connection.CreateCommand())
                        {
                            // Both parameters are bound once and reused by every query in the
                            // loop.
                            command.SetParameter("Row_ID", rowId);
                            command.SetParameter("Row_Version", rowVersion);

                            stopwatch.Start();
                            // Elapsed time is checked only at the top of the loop, so a call can
                            // overrun the timeout by up to one sleep plus one query. A 5000 ms
                            // timeout with a 1000 ms period gives about five polls.
                            while (stopwatch.ElapsedMilliseconds < timeoutInMilliseconds)
                            {
                                // Launches the external connection test on every poll, before the
                                // existence query.
                                ConnectToPervasiveInSeparateProcess(database);

                                bool pervasiveRecordFound;
                                // In delete mode the query is inverted and returns 1 when no row
                                // with this Row_ID and Row_Version exists. There, "found" means
                                // that version has gone.
                                if (delete)
                                {
                                    pervasiveRecordFound = (bool)command.ExecuteScalar($"IF (NOT EXISTS(SELECT * FROM [dbo].[{tableName.EscapeBrackets()}] WHERE [Row_ID] = @Row_ID AND [Row_Version] = @Row_Version)) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);");
                                }
                                else
                                {
                                    // tableName is bracket-escaped and placed inside [dbo].[...].
                                    // A row counts only when both Row_ID and the exact Row_Version
                                    // string match.
                                    pervasiveRecordFound = (bool)command.ExecuteScalar($"IF (EXISTS(SELECT * FROM [dbo].[{tableName.EscapeBrackets()}] WHERE [Row_ID] = @Row_ID AND [Row_Version] = @Row_Version)) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);");
                                }

                                if (pervasiveRecordFound)
                                {
                                    result = true;
                                    break;
                                }

                                // Sleeps only after a miss. A hit breaks out before sleeping, and
                                // the method then returns true.
                                System.Threading.Thread.Sleep(samplePeriodInMilliseconds);
                            }
                            stopwatch.Stop();
                        }
                    }
                }
                else
                {
                    System.Threading.Thread.Sleep(timeoutInMilliseconds);
                }
            }

            return result;
        }
    }
}
