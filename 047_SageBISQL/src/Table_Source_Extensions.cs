/*
 * Static helpers call TS stored procedures about named files and table names on a given server and
 * database name. Every method runs its command inside server.UsingWithDeadLockRetryTransaction and
 * returns a variable declared outside the lambda after that call. The list-returning methods clear
 * that variable at the start of each attempt, so a retry does not duplicate rows. The boolean
 * methods return the first column of the last row read, and stay false when no row comes back.
 * NamedFileReturnDTO is a plain holder for a file code, extension and name.
 */
namespace Sage.BISQL
{
    using System.Collections.Generic;
    using PersistentStorageInterfaces = Sage.PersistentStorage.Interfaces;
    
    public static class Table_Source_Extensions
    {
        #region Const
        public const int MaxTake = 1000;
        #endregion

        #region AskNameCheckedForNameAndExtension
        /// <summary>
        /// Each parameter is declared as NVarChar with AddParameter before SetParameter assigns it.
        /// If the procedure returns several rows, the last row's value is the result.
        /// </summary>
        public static bool AskNameCheckedForNameAndExtension(PersistentStorageInterfaces.IServer server, string database, string Name, string Extension)
        {
            var result = false;

            server.UsingWithDeadLockRetryTransaction(database, transaction =>
            {
                using (var command = transaction.CreateCommand()) 
                {
                    command.AddParameter("@Extension", System.Data.SqlDbType.NVarChar);
                    command.SetParameter("@Extension", Extension);

                    command.AddParameter("@Name", System.Data.SqlDbType.NVarChar);
                    command.SetParameter("@Name", Name);                  

                    using (var reader = command.ExecuteStoredProcedure("[TS].[AskNameCheckedForNameAndExtension]")) 
                    {
                        while (reader.Read())
                        {
                            result = reader.GetBoolean(0);
                        }
                    };
                }
            });

            return result;
        }
        #endregion 
        #region AskNameCheckedForTableName
        /// <summary>
        /// Follows the same pattern as AskNameCheckedForNameAndExtension, with the table name as
        /// the only parameter. No rows gives false.
        /// </summary>
        public static bool AskNameCheckedForTableName(PersistentStorageInterfaces.IServer server, string database, string TableName)
        {
            var result = false;

            server.UsingWithDeadLockRetryTransaction(database, transaction =>
            {
                using (var command = transaction.CreateCommand()) 
                {
                    command.AddParameter("@TableName", System.Data.SqlDbType.NVarChar);
                    command.SetParameter("@TableName", TableName);

                    using (var reader = command.ExecuteStoredProcedure("[TS].[AskNameCheckedForTableName]")) 
                    {
                        while (reader.Read())
                        {
                            result = reader.GetBoolean(0);
                        }
                    };
                }
            });

            return result;
        }
        #endregion
        #region NamedFilesForExtension

        /// <summary>
        /// Gets a List of named files in a given table directory
        /// </summary>
        /// <param name="database">The Database to operate on</param>
        /// <param name="Extension">The Table's extention</param>
        /// <returns></returns>
        public static IEnumerable<string> NamedFilesForExtension(PersistentStorageInterfaces.IServer server, string database, string Extension)
        {
            // Created outside the retry lambda and cleared at the start of each attempt.
            System.Collections.Generic.ICollection<string> result = new System.Collections.Generic.List<string>();
            
            server.UsingWithDeadLockRetryTransaction(database, transaction =>
            {
                result.Clear();

                using (var command = transaction.CreateCommand()) 
                {
                    command.AddParameter("@Extension", System.Data.SqlDbType.NVarChar);
                    command.SetParameter("@Extension", Extension);

                    using (var reader = command.ExecuteStoredProcedure("[TS].[NamedFilesForExtension]")) 
                    {
                        while (reader.Read())
                        {
                            // A null or empty value is skipped, so the returned count can be lower
                            // than the number of rows read.
                            string value = string.Empty;

                            value = reader.GetString(0);

                            if (!string.IsNullOrEmpty(value))
                            {
                                result.Add(value);
                            }

                         
                        }
                    };
                }
            });

            return result;
        }

        #endregion 
        #region GetNamedFilesByExtension
        /// <summary>
        /// Gets a List of named files in a given table directory
        /// </summary>
        /// <param name="database">The Database to operate on</param>
        /// <param name="extension">The Table's extention</param>
        /// <param name="askName">Whether we are search for asking name field</param>
        /// <returns></returns>
        public static IEnumerable<string> GetNamedFilesByExtension(PersistentStorageInterfaces.IServer server, string database, string extension, bool askName)
        {
            // Like result in NamedFilesForExtension, cleared at the start of each attempt.
            System.Collections.Generic.ICollection<string> result = new System.Collections.Generic.List<string>();
            
            server.UsingWithDeadLockRetryTransaction(database, transaction =>
            {
                result.Clear();

                using (var command = transaction.CreateCommand()) 
                {
                    command.AddParameter("@AskName", System.Data.SqlDbType.NVarChar);
                    command.SetParameter("@AskName", askName);

                    command.AddParameter("@Extension", System.Data.SqlDbType.NVarChar);
                    command.SetParameter("@Extension", extension);

                    using (var reader = command.ExecuteStoredProcedure("[TS].[GetNamedListByExtension]")) 
                    {
                        while (reader.Read())
                        {
                            string value = string.Empty;

                            value = reader.GetString(0);

                            // Null or empty names are dropped here as well.
                            if (!string.IsNullOrEmpty(value))
                            {
                                result.Add(value);
                            }

                         
                        }
                    };
                }
            });

            return result;
        }

        #endregion 
        #region GetNamedFilesByExtensionAndDefaultNames

        /// <summary>
        /// Gets a List of named files in a given table directory
        /// </summary>
        /// <param name="database">The Database to operate on</param>
        /// <param name="extension">The Table's extention</param>
        /// <param name="defaultNames">The File's default name using which we are filtering</param>
        /// <returns></returns>
        public static IEnumerable<NamedFileWithDefault> GetNamedFilesByExtensionAndDefaultNames(PersistentStorageInterfaces.IServer server, string database, string extension, params string[] defaultNames)
        {
            // Cleared at the start of each attempt, so a deadlock retry does not duplicate
            // entries.
            System.Collections.Generic.List<NamedFileWithDefault> result = new System.Collections.Generic.List<NamedFileWithDefault>();
            
            server.UsingWithDeadLockRetryTransaction(database, transaction =>
            {
                result.Clear();

                using (var command = transaction.CreateCommand()) 
                {
                    command.SetParameter("@Extension", extension);

                    // All default names travel as one comma-joined string. For example, "Main" and
                    // "Backup" become "Main,Backup", and passing no names sends an empty string.
                    command.SetParameter("@DefaultNames", string.Join(",", defaultNames));

                    using (var reader = command.ExecuteStoredProcedure("[TS].[GetNamedFileListByExtensionAndDefaultNames]")) 
                    {
                        // Columns map by position: extension, ask-name flag, default name, file
                        // name. Unlike the string lists, no row is filtered out.
                        while (reader.Read())
                        {
                            NamedFileWithDefault value = new NamedFileWithDefault();
            
                            value.FileExtension = reader.GetString(0); 
                            value.AskName = reader.GetBoolean(1);
                            value.DefaultName = reader.GetString(2);
                            value.FileName = reader.GetString(3);   
                            result.Add(value);
                        }
                    }
                }
            });

            return result;
        }

        #endregion 
    }
    
    /// <summary>
    /// A data holder with auto-properties only. FileCode is a non-nullable double, whereas
    /// Table_Source.File_Code is nullable.
    /// </summary>
    public class NamedFileReturnDTO
    {
        public double FileCode { get; set; }
        
        public string FileExtension { get; set; }
        
        public string FileName { get; set; }
    }
}
