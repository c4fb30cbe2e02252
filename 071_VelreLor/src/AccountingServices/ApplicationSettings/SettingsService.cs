/*
 * Stores, reads and deletes application settings through stored procedures in the database named
 * by the container's "GLOBAL" SQL connection. Writes go through a table-valued parameter:
 * BuildSettingTable defines the column layout, BuildSettingDataRow fills one row per Setting, and
 * CreateUserSettings sends the whole table to the procedure in one call. Reads run inside the
 * server's deadlock-retry transaction helper and map each result row back to a Setting. Each
 * operation opens and disposes its own database and connection objects, so the service keeps no
 * per-call state.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingServices.ApplicationSettings.Interfaces;
using Sage.PersistentStorage.Interfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Sage.SQL;
using System.Data.SqlTypes;
using Sage.BISQL;

namespace VelreLor.AccountingServices.ApplicationSettings
{
    public class SettingsService : ISettingsService
    {
        private readonly IUnityContainer container;
        private readonly IServer server;

        private readonly ISQLConnection sqlConnection;

        /// <summary>
        /// Only the Database name of the resolved connection is used; create and delete cast the
        /// resolved IServer to the concrete Server type, which throws InvalidCastException if the
        /// container supplies a different implementation.
        /// </summary>
        public SettingsService(IUnityContainer container)
        {
            this.container = container;

            this.sqlConnection = this.container.Resolve<ISQLConnection>("GLOBAL");
            this.server = this.container.Resolve<IServer>();
        }
        /// <summary>
        /// Care when using this method. If you have more than one settings, you should use <see cref="BuildSettingTable"/>,
        /// which will create you only one <see cref="DataTable"/>, and then use this method to fill it.
        /// </summary>
        /// <param name="setting"></param>
        /// <returns></returns>
        public static DataRow BuildSettingDataRow(Setting setting, DataRow row)
        {
            // Returns null rather than throwing when either argument is null. The row must come
            // from a table built by BuildSettingTable, since every column name written below has
            // to exist in it or the indexer throws.
            if (setting == null || row == null)
                return null;

            // Name, Product and User are copied as given, while empty or whitespace Machine,
            // Desktop and Text become DBNull, so an empty string and null are stored alike for
            // those three.
            row["Name"] = setting.Name;
            row["Product"] = setting.Product;
            row["User"] = setting.User;
            row["_Id"] = setting.Id.HasValue ? setting.Id : DBNull.Value;
            row["_RowVersion"] = setting.RowVersion != null ? setting.RowVersion : DBNull.Value;
            row["Machine"] = string.IsNullOrWhiteSpace(setting.Machine) ? DBNull.Value : setting.Machine;
            row["Desktop"] = string.IsNullOrWhiteSpace(setting.Desktop) ? DBNull.Value : setting.Desktop;

            // Every typed slot whose nullable has no value becomes DBNull; a setting with only
            // IntValue set to 5 writes 5 to Integer and DBNull to the other seven value columns.
            row["Boolean"] = setting.BoolValue.HasValue ? setting.BoolValue : DBNull.Value;
            row["Integer"] = setting.IntValue.HasValue ? setting.IntValue : DBNull.Value;
            row["Number"] = setting.NumberValue.HasValue ? setting.NumberValue : DBNull.Value;
            row["Date"] = setting.DateValue.HasValue ? setting.DateValue : DBNull.Value;
            row["Time"] = setting.TimeValue.HasValue ? setting.TimeValue : DBNull.Value;
            row["DateTime"] = setting.DateTimeValue.HasValue ? setting.DateTimeValue : DBNull.Value;
            row["Guid"] = setting.GuidValue.HasValue ? setting.GuidValue : DBNull.Value;
            row["Text"] = string.IsNullOrWhiteSpace(setting.TextValue) ? DBNull.Value : setting.TextValue;

            return row;
        }

        public static DataTable BuildSettingTable()
        {
            DataTable dt = new DataTable();
            // Column names and order form the row layout sent as the structured parameter, so they
            // have to agree with the table type the stored procedure expects, and
            // BuildSettingDataRow writes to these same names.
            DataColumn[] columns = new DataColumn[]
            {
                new DataColumn("_Id",               typeof(Guid)),
                new DataColumn("_RowVersion",       typeof(SqlBytes)),
                new DataColumn("Name",              typeof(String)),
                new DataColumn("Product",           typeof(String)),
                new DataColumn("User",              typeof(String)),
                new DataColumn("Machine",           typeof(String)),
                new DataColumn("Desktop",           typeof(String)),
                new DataColumn("Boolean",           typeof(Boolean)),
                new DataColumn("Integer",           typeof(Int64)),
                new DataColumn("Number",            typeof(Decimal)),
                new DataColumn("Date",              typeof(SqlDateTime)),
                new DataColumn("Time",              typeof(TimeSpan)),
                new DataColumn("DateTime",          typeof(SqlDateTime)),
                new DataColumn("Guid",              typeof(Guid)),
                new DataColumn("Text",              typeof(String))
            };
            dt.Columns.AddRange(columns);

            return dt;
        }

        #region ISettingsService
       
        /// <summary>
        /// A null collection throws ArgumentNullException; an empty one still calls the procedure,
        /// with a table of zero rows.
        /// </summary>
        public string CreateUserSettings(IEnumerable<Setting> preferences)
        {
            if (preferences == null)
                throw new ArgumentNullException("preferences");

            using (var database = ((Server)this.server).GetDatabase(this.sqlConnection.Database))
            {
                using (var connection = database.CreateConnection())
                {
                    using (var command = connection.CreateCommand())
                    {
                        DataTable table = BuildSettingTable();
                        foreach (var p in preferences)
                        {
                            table.Rows.Add(BuildSettingDataRow(p, table.NewRow()));
                        }

                        int recordsAffected = 0;

                        command.AddParameter("@items", SqlDbType.Structured).Value = table;

                        // The figure in the returned message is the number of rows the procedure
                        // returns, counted one by one as they are read.
                        using (Reader reader = command.ExecuteStoredProcedure("[Common].[Setting¦T¦Name¦Product¦CurrentUser¦Machine]", null))
                        {
                            while (reader.Read())
                                recordsAffected++;
                        }
                        //RecordsAffected is currently not available
                        return $"{recordsAffected} records affected.";
                    }
                }
            }
        }

        /// <summary>
        /// All four values are sent as NVarChar parameters to the delete procedure. The returned
        /// text is fixed and does not reflect how many rows were removed.
        /// </summary>
        public string DeleteSetting(string userName, string machineName, string productName, string settingName)
        {
            using (var database = ((Server)this.server).GetDatabase(this.sqlConnection.Database))
            {
                using (var connection = database.CreateConnection())
                {
                    var command = connection.CreateCommand();
                    command.AddParameter("@Name", SqlDbType.NVarChar).Value    = settingName;
                    command.AddParameter("@Machine", SqlDbType.NVarChar).Value = machineName;
                    command.AddParameter("@Product", SqlDbType.NVarChar).Value = productName;
                    command.AddParameter("@User", SqlDbType.NVarChar).Value    = userName;

                    command.ExecuteStoredProcedure("[Common].[Setting¦D¦Name¦Product¦User¦Machine]", null);
                }
            }

            return "Setting deleted";
        }

        /// <summary>
        /// Reads every matching setting for the given machine, product and name and returns them as
        /// a list, which is empty when the procedure returns no rows.
        /// </summary>
        public IEnumerable<Setting> ListSettingsSingleSetting(string machineName, string productName, string settingName)
        {
            List<Setting> settings = new List<Setting>();

            //Retry with Dealock method, but don't try to save anything. Just read to return back to mobile.
            this.server.UsingWithDeadLockRetryTransaction(this.sqlConnection.Database, transaction =>
            {
                using (var command = transaction.CreateCommand())
                using (var members = new DataTable()) // This will just be a list of Setting names.
                {
                    // The structured parameter is sent with its single column, Member, and no
                    // rows.
                    members.Columns.Add("Member");
                    command.AddParameter("@members", SqlDbType.Structured).Value = members;
                    command.AddParameter("@Machine", SqlDbType.VarChar).Value   = machineName;
                    command.AddParameter("@Product", SqlDbType.VarChar).Value   = productName;
                    command.AddParameter("@Name", SqlDbType.VarChar).Value      = settingName;
                    // Skip 0 with Take int.MaxValue asks for all rows in one page.
                    command.AddParameter("@_Skip", SqlDbType.Int).Value         = 0;
                    command.AddParameter("@_Take", SqlDbType.Int).Value         = int.MaxValue;

                    using (var reader = command.ExecuteStoredProcedure_NonSequentialAccess("[Common].[Setting¦B¦Name¦Product¦CurrentUser¦Machine]", null))
                    {
                        if (reader.HasRows)
                        {
                            // Id, RowVersion, Name, Product and User are read without a DBNull
                            // check, so those columns must be non-null in the result; Machine and
                            // Text become null when DBNull, and the typed value columns use the
                            // reader's nullable getters. Desktop is not read.
                            while (reader.Read())
                            {
                                //Create the settings from the Reader - this part creates the settings seen outside of the function
                                settings.Add(new Setting()
                                {
                                    Id = reader.GetGuid(reader.GetOrdinal("_Id")),
                                    RowVersion = reader.GetByteArray(reader.GetOrdinal("_RowVersion"), 18),
                                    Name = reader.GetString(reader.GetOrdinal("Name")),
                                    Product = reader.GetString(reader.GetOrdinal("Product")),
                                    User = reader.GetString(reader.GetOrdinal("User")),
                                    Machine = reader.IsDBNull(reader.GetOrdinal("Machine")) ? null : reader.GetString(reader.GetOrdinal("Machine")),
                                    BoolValue = reader.GetBoolean_Nullable(reader.GetOrdinal("Boolean")),
                                    IntValue = reader.GetInt64_Nullable(reader.GetOrdinal("Integer")),
                                    NumberValue = reader.GetDecimal_Nullable(reader.GetOrdinal("Number")),
                                    DateValue = reader.GetDateTime_Nullable(reader.GetOrdinal("Date")),
                                    TimeValue = reader.GetTimespan_Nullable(reader.GetOrdinal("Time")),
                                    DateTimeValue = reader.GetDateTime_Nullable(reader.GetOrdinal("DateTime")),
                                    GuidValue = reader.GetGuid_Nullable(reader.GetOrdinal("Guid")),
                                    TextValue = reader.IsDBNull(reader.GetOrdinal("Text")) ? null : reader.GetString(reader.GetOrdinal("Text"))
                                });
                            }
                        }
                    }
                }
            });

            // The list is filled inside the transaction callback and returned once
            // UsingWithDeadLockRetryTransaction has finished.
            return settings;
        }

        #endregion ISettingsService
    }
}
