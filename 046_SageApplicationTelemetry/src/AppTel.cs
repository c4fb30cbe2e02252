/*
 * Gathers telemetry about a SQL Server, its user databases, timings, HTTP requests, license
 * actions and exceptions, packs each set of key/value pairs into a Datum, and hands it to
 * Transmitter. Initialize must run first, because it sets Transmitter.Database, the target of
 * every send. Most public entry points pass their work to WithExceptionSafeThread, which returns
 * at once, runs the work on a thread-pool task and logs any exception. Methods ending in _Sync do
 * the work on the calling thread, with no catch. The NoAppTel shared setting stops every path that
 * goes through WithExceptionSafeThread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Sage.SQL;
using Sage.Diagnostics;
using Sage.Threading.Tasks;
using Sage.GlobalSettings;
using Sage.ExtensionMethods;

namespace Sage.ApplicationTelemetry
{
	public static class AppTel
	{
		/// <summary>
		/// When create is true, the telemetry database is first set up on server, and
		/// progressControl is passed on for progress reporting. Then a separate Server connection
		/// to the same data source is opened on DatabaseName, and its database becomes the one that
		/// Transmitter sends to.
		/// </summary>
		public static void Initialize(Server server, bool create = false, ProgressControl progressControl = null)
		{
			if(create)
				server.InitializeAppTelDatabase(DatabaseName, progressControl);

			Transmitter.Database = new Server(server.DataSource, DatabaseName, @"DATABASE_PASSWORD_PLACEHOLDER").GetDatabase(DatabaseName);
		}

		/// <summary>
		/// Also used by RecordSQLServerInformation_Sync, which opens this database on the inspected
		/// server to report its size.
		/// </summary>
		public const string DatabaseName = "SageApplicationTelemetry";

		#region Licensing

		/// <summary>
		/// Record activity related to product license acquisition.
		/// </summary>
		public static void LicenseAcquire()
		{
			LicenseAction("Acquire");
		}

		/// <summary>
		/// Record activity related to product license release.
		/// </summary>
		public static void LicenseRelease()
		{
			LicenseAction("Release");
		}

		#endregion

		#region Database

		/// <summary>
		/// A simple enumeration of database types.
		/// </summary>
		public enum DatabaseType { SQL, PERVASIVE, OTHER };

		/// <summary>
		/// Record information about all user databases in a SQL Server and use Datum States to transmit to AppTel server.
		/// </summary>
		/// <param name="server">A Server object representing the SQL Server, possibly containing multiple user databases.</param>
		/// <param name="databaseType">SQL Database Type Names from SQL Database, represented here as a string to avoid project-to-project references and add-in cruft.</param>
		public static void RecordDatabaseInformation(Server server, string databaseType)
		{
			// The work is the same as RecordDatabaseInformation_Sync, but it runs on a background
			// task, so the caller neither waits nor sees its exceptions.
			WithExceptionSafeThread(() => RecordDatabaseInformation_Sync(server, databaseType));
		}

		/// <summary>
		/// Each user database whose GetDatabaseType matches databaseType gets one query and one
		/// State datum named DatabaseDataSpaceUsage, sent synchronously. Databases of other types
		/// are skipped before a connection is opened.
		/// </summary>
		public static void RecordDatabaseDataSpaceUsage_Sync(Server server, string databaseType)
		{
			foreach (var databaseName in server.EnumerateUserDatabases())
			{
				using var database = server.GetDatabase(databaseName);

				if (database.GetDatabaseType() != databaseType)
					continue;

				using var connection = database.CreateConnection();

				var values = new Dictionary<string, object>
				{
						{ "ItemId_", databaseName.GetHashCode() },
						{ "MachineId", MachineInformation.Id },
						{ "ApplicationId", ApplicationInformation.Id },
						{ "UserId", UserInformation.Id },
						{ "Database", databaseName }
				};
				// The CTE sums page counts per schema.table. For the heap or clustered index
				// (index_id < 2), data pages are in-row plus LOB plus row-overflow pages; for
				// other indexes only LOB and overflow pages count. Pages are 8 KB, so pages * 8 /
				// 1024 gives MB: 1280 pages is 10.000 MB. Index size is the used pages beyond
				// those data pages, or 0 when there are none.
				using (var command = connection.CreateCommand())
				using (var reader = command.ExecuteQuery(@"
with cte as (
SELECT
SCHEMA_NAME(t.schema_id)+'.'+t.name  [Table],
SUM (s.used_page_count) as used_pages_count,
SUM (CASE
            WHEN (i.index_id < 2) THEN (in_row_data_page_count + lob_used_page_count + row_overflow_used_page_count)
            ELSE lob_used_page_count + row_overflow_used_page_count
        END) as pages
FROM sys.dm_db_partition_stats  AS s 
JOIN sys.tables AS t ON s.object_id = t.object_id
JOIN sys.indexes AS i ON i.[object_id] = t.[object_id] AND s.index_id = i.index_id
GROUP BY SCHEMA_NAME(t.schema_id) ,t.name
)
select
    cte.[Table], 
    cast((cte.pages * 8.)/1024 as decimal(10,3)) as TableSizeInMB, 
    cast(((CASE WHEN cte.used_pages_count > cte.pages 
                THEN cte.used_pages_count - cte.pages
                ELSE 0 
          END) * 8./1024) as decimal(10,3)) as IndexSizeInMB
from cte
order by 1
"))
				{
					// A database with no user tables adds no keys, but its datum is still sent
					// with the five identity keys.
					if (reader.HasRows)
					{
						while (reader.Read())
						{
							var tableName = reader.GetString(0);
							// Convert.ToInt32 of a decimal rounds to the nearest integer, with
							// ties going to even, so 0.4 MB becomes 0, 10.5 becomes 10 and 11.5
							// becomes 12.
							var tableSizeInMB = Convert.ToInt32(reader.GetDecimal(1));
							var indexSizeInMB = Convert.ToInt32(reader.GetDecimal(2));
							// Keys are schema.table, which always contains a dot, so they cannot
							// clash with the fixed keys above. The GROUP BY makes each table name
							// appear once.
							values.Add(tableName, tableSizeInMB);
						}
					}
				}

				State_Sync(Datum.ScopeType.Customer, "DatabaseDataSpaceUsage", values);
			}
		}

		/// <summary>
		/// Runs the same per-table query as RecordDatabaseDataSpaceUsage_Sync, but records each
		/// table's index size and sends it as DatabaseIndexSpaceUsage.
		/// </summary>
		public static void RecordDatabaseIndexSpaceUsage_Sync(Server server, string databaseType)
		{
			foreach (var databaseName in server.EnumerateUserDatabases())
			{
				using var database = server.GetDatabase(databaseName);

				if (database.GetDatabaseType() != databaseType)
					continue;

				using var connection = database.CreateConnection();

				var values = new Dictionary<string, object>
				{
					{ "ItemId_", databaseName.GetHashCode() },
					{ "MachineId", MachineInformation.Id },
					{ "ApplicationId", ApplicationInformation.Id },
					{ "UserId", UserInformation.Id },
					{ "Database", databaseName }
				};
				using (var command = connection.CreateCommand())
				using (var reader = command.ExecuteQuery(@"
with cte as (
SELECT
SCHEMA_NAME(t.schema_id)+'.'+t.name  [Table],
SUM (s.used_page_count) as used_pages_count,
SUM (CASE
       WHEN (i.index_id < 2) THEN (in_row_data_page_count + lob_used_page_count + row_overflow_used_page_count)
       ELSE lob_used_page_count + row_overflow_used_page_count
   END) as pages
FROM sys.dm_db_partition_stats  AS s 
JOIN sys.tables AS t ON s.object_id = t.object_id
JOIN sys.indexes AS i ON i.[object_id] = t.[object_id] AND s.index_id = i.index_id
GROUP BY SCHEMA_NAME(t.schema_id) ,t.name
)
select
    cte.[Table], 
    cast((cte.pages * 8.)/1024 as decimal(10,3)) as TableSizeInMB, 
    cast(((CASE WHEN cte.used_pages_count > cte.pages 
              THEN cte.used_pages_count - cte.pages
              ELSE 0 
          END) * 8./1024) as decimal(10,3)) as IndexSizeInMB
from cte
order by 1
"))
				{
					if (reader.HasRows)
					{
						while (reader.Read())
						{
							var tableName = reader.GetString(0);
							var tableSizeInMB = Convert.ToInt32(reader.GetDecimal(1));
							var indexSizeInMB = Convert.ToInt32(reader.GetDecimal(2));
							// For example, 1500 used pages against 1280 data pages leaves 220
							// pages * 8 / 1024 = 1.719 MB, which is stored as 2.
							values.Add(tableName, indexSizeInMB);
						}
					}
				}

				State_Sync(Datum.ScopeType.Customer, "DatabaseIndexSpaceUsage", values);
			}
		}

		/// <summary>
		/// Sends one DatabaseRowCounts State per matching database, keyed by schema.table, with the
		/// row count as a long.
		/// </summary>
		public static void RecordDatabaseRowCounts_Sync(Server server, string databaseType)
		{
			foreach (var databaseName in server.EnumerateUserDatabases())
			{
				using var database = server.GetDatabase(databaseName);

				if (database.GetDatabaseType() != databaseType)
					continue;

				using var connection = database.CreateConnection();

				var values = new Dictionary<string, object>
				{
						{ "ItemId_", databaseName.GetHashCode() },
						{ "MachineId", MachineInformation.Id },
						{ "ApplicationId", ApplicationInformation.Id },
						{ "UserId", UserInformation.Id },
						{ "Database", databaseName }
				};
				// The batch walks user tables (type U) with a cursor and runs one dynamic SELECT
				// per table, so the reader gets one result set per table. Quotes in the name are
				// doubled for the string literal and ] is doubled inside brackets, so names such
				// as O'Brien or a]b still produce valid SQL.
				using (var command = connection.CreateCommand())
				using (var reader = command.ExecuteQuery(@"
DECLARE [CR:ForAllTables] CURSOR FOR
SELECT SCHEMA_NAME([schema_id]), [name] FROM [sys].[objects] WHERE [type] = N'U'
ORDER BY SCHEMA_NAME([schema_id]), [name]

DECLARE @resolvedSchema sysname
DECLARE @name sysname
OPEN [CR:ForAllTables]
FETCH NEXT FROM [CR:ForAllTables] INTO @resolvedSchema , @name
WHILE (@@FETCH_STATUS = 0)
BEGIN
    DECLARE @statement nvarchar(max) = 'SELECT N'''+REPLACE(@resolvedSchema+N'.'+@name,N'''',N'''''')+''' [Table], COUNT_BIG(*) [Count] FROM ['+REPLACE(@resolvedSchema ,']',']]')+'].['+REPLACE(@name,']',']]')+'] WITH (NOLOCK);'
    EXEC (@statement)
    FETCH NEXT FROM [CR:ForAllTables] INTO @resolvedSchema , @name
END
CLOSE [CR:ForAllTables]
DEALLOCATE [CR:ForAllTables]
"))
				{
					// Each result set holds exactly one row, so it is read once before NextResult
					// moves to the next table.
					do
					{
						if (reader.HasRows)
						{
							if (reader.Read())
							{
								var resolvedName = reader.GetString(0);
								// GetInt64 matches the bigint that COUNT_BIG returns.
								var rowCount = reader.GetInt64(1);
								values.Add(resolvedName, rowCount);
							}
						}
					} while (reader.NextResult());
				}

				State_Sync(Datum.ScopeType.Customer, "DatabaseRowCounts", values);
			}
		}

		/// <summary>
		/// Sends one DatabaseInfo State per matching database, built from the Database helper
		/// methods and three extended properties.
		/// </summary>
		public static void RecordDatabaseInformation_Sync(Server server, string databaseType)
		{
			foreach (var databaseName in server.EnumerateUserDatabases())
			{
				using var database = server.GetDatabase(databaseName);

				if (database.GetDatabaseType() != databaseType)
					continue;

				using var connection = database.CreateConnection();

				var values = new Dictionary<string, object>
				{
					{ "ItemId_", databaseName.GetHashCode() },
					{ "MachineId", MachineInformation.Id },
					{ "ApplicationId", ApplicationInformation.Id },
					{ "UserId", UserInformation.Id },
					{ "Database", databaseName },
					{ "Database Size (MB)", database.GetDatabaseDataSizeInMB() },
					{ "AuditRetention (Days)", database.GetAuditRetentionDays() },
					{ "CreationDate", database.GetCreationDate() },
					{ "DataFolderLocation", database.GetDataFolderLocation() },
					{ "LastBackup", database.GetLastBackup() },
					{ "LastMaintenance", database.GetLastMaintenance() },
					{ "PredictedDateOfSpaceExhaustion", database.GetPredictedDateOfSpaceExhaustion() },
					{ "TotalRowCount for dbo", database.GetTotalRowCount("dbo") },
					{ "TotalRowCount for dbo_Audit", database.GetTotalRowCount("dbo_Audit") },
					{ "Version", database.GetVersion() },
					{ "LastModificationDate", database.GetLastModificationDate() },
					{ "SourceType", database.GetExtendedProperty_String("Sage.Database.SourceType") },
					{ "InitialVersion", database.GetExtendedProperty_String("Sage.Database.InitialVersion") },
					{ "DatabaseGuid", database.GetExtendedProperty_String("Sage.Common.DatabaseGuid") },
				};
				State_Sync(Datum.ScopeType.Customer, "DatabaseInfo", values);
			}
		}

		#endregion

		#region SQL Server

		/// <summary>
		/// Record information about the hosting SQL Server and use a Datum State to transmit to AppTel server.
		/// </summary>
		/// <param name="server">A Server object representing the SQL Server, possibly containing multiple user databases.</param>
		public static void RecordSQLServerInformation(Server server)
		{
			WithExceptionSafeThread(() => RecordSQLServerInformation_Sync(server));
		}

		/// <summary>
		/// Collects server-wide settings into one State with Machine scope. It keys the record by
		/// CustomerId instead of MachineId; Datum itself still stamps the machine id.
		/// </summary>
		public static void RecordSQLServerInformation_Sync(Server server)
		{
			var values = new Dictionary<string, object>
			{
				{ "CustomerId", CustomerInformation.Id },
				{ "ApplicationId", ApplicationInformation.Id },
				{ "UserId", UserInformation.Id },
				{ "AuthenticationMode", server.GetServerAuthenticationModeConfiguration() },
				{ "Protocol", server.CurrentProtocol },
				{ "Collation", server.GetCollation() },
				{ "Edition", server.GetEdition() },
				{ "Language", server.GetLanguage() },
				{ "ServerMemorySize", server.GetServerMemorySize() },
				{ "SQLMemorySize", server.GetSQLMemorySize() },
				{ "TCPEnabled", server.GetTCPIPEnabled() },
				{ "Version", server.GetVersion() },
				{ "VersionString", server.GetVersionString() },
				{ "EnhancedVersionString", server.GetEnhancedVersionString() },
				{ "AccessRestricted", server.IsAccessRestricted() },
				{ "ProcessorCount", server.ProcessorCount() },
				{ "NonSystemDatabaseCount", server.EnumerateNonSystemDatabases().Count() },
			};
			// The telemetry database is opened by name on the inspected server so that its own
			// data size is included.
			using (var applicationTelemetryDatabase = server.GetDatabase(DatabaseName))
			{
				values.Add("SageApplicationTelemetry Size (MB)", applicationTelemetryDatabase.GetDatabaseDataSizeInMB());
			}
			State_Sync(Datum.ScopeType.Machine, "SQLServerInformation", values);
		}

		#endregion

		#region .NET

		/// <summary>
		/// name becomes a key beside the three ids. A name equal to MachineId, ApplicationId or
		/// UserId makes the initializer throw; the background task logs it and nothing is sent.
		/// </summary>
		public static void RecordEnvironment(string name, object value)
		{
			WithExceptionSafeThread(() =>
			{
				var values = new Dictionary<string, object>
				{
					{ "MachineId", MachineInformation.Id },
					{ "ApplicationId", ApplicationInformation.Id },
					{ "UserId", UserInformation.Id },
					{ name, value }
				};
				// State schedules yet another task, so the send happens on a second background
				// task.
				State(Datum.ScopeType.Customer, "Environment", values);
			});
		}

		#endregion

		#region Performance

		/// <summary>
		/// Capture timing information and log as a Datum Event.
		/// </summary>
		public static void RecordPerformance(string name, double totalMilliseconds)
		{
			WithExceptionSafeThread(() =>
			{
				var values = new Dictionary<string, object>
				{
					{ "MachineId", MachineInformation.Id },
					{ "ApplicationId", ApplicationInformation.Id },
					{ "UserId", UserInformation.Id },
					{ "Action", name },
					{ "ElapsedMilliseconds", totalMilliseconds },
				};
				Event(Datum.ScopeType.Customer, "Performance", values);
			});
		}

		/// <summary>
		/// Measure the execution time of an arbitrary block of code with the name of the measurement, log it as a Datum Event.
		/// </summary>
		public static void MeasurePerformance(string name, Action action)
		{
			// action always runs on the calling thread, before any setting is checked. An
			// exception from it propagates to the caller, and nothing is recorded.
			var start = DateTime.UtcNow;
			action();
			var elapsed = DateTime.UtcNow - start;

			// Timing is sent only when AppTel_MeasurePerformance is set. MeasurePerUnitPerformance
			// has no such check.
			if (!Shared.IsSet("AppTel_MeasurePerformance"))
				return;

			WithExceptionSafeThread(() =>
			{
				var values = new Dictionary<string, object>
				{
					{ "MachineId", MachineInformation.Id },
					{ "ApplicationId", ApplicationInformation.Id },
					{ "UserId", UserInformation.Id },
					{ "Action", name },
					{ "ElapsedMilliseconds", elapsed.TotalMilliseconds },
				};
				Event(Datum.ScopeType.Customer, "Performance", values);
			});
		}

		/// <summary>
		/// Measure the execution time of an arbitrary block of code over a number of units, log it as a Datum Event.
		/// </summary>
		public static void MeasurePerUnitPerformance(string name, int unitCount, Action action)
		{
			var start = DateTime.UtcNow;
			action();
			var elapsed = DateTime.UtcNow - start;

			// The elapsed time is captured before this call, so queuing delay does not affect it.
			WithExceptionSafeThread(() =>
			{
				var values = new Dictionary<string, object>
				{
					{ "MachineId", MachineInformation.Id },
					{ "ApplicationId", ApplicationInformation.Id },
					{ "UserId", UserInformation.Id },
					{ "Action", name },					
					{ "UnitCount", unitCount },
					{ "ElapsedMilliseconds", elapsed.TotalMilliseconds },
				};
				Event(Datum.ScopeType.Customer, "Performance", values);
			});
		}

		#endregion

		#region HTTP Activity

		/// <summary>
		/// requestData must hold Platform, Route, Browser and CorrelationId. It is read when the
		/// task runs, not at call time, and a missing key throws KeyNotFoundException, which is
		/// logged with nothing sent.
		/// </summary>
		public static void HttpRequest(Dictionary<string, object> requestData)
		{
			WithExceptionSafeThread(() =>
			{
				var values = new Dictionary<string, object>
					{
						{ "MachineId", MachineInformation.Id },
						{ "ApplicationId", ApplicationInformation.Id },
						{ "UserId", UserInformation.Id },
						{ "Platform", requestData["Platform"] },
						{ "Route", requestData["Route"] },
						{ "Browser", requestData["Browser"] },
						{ "CorrelationId", requestData["CorrelationId"] },
						{ "Action", "Http Request" }
					};

				Event(Datum.ScopeType.Customer, "HttpRequest", values);
			});
		}

		#endregion

		#region Test Methods

		public static void TestEvent(string callingClass, string callingMethod, string callingComment)
		{
			WithExceptionSafeThread(() =>
			{
				var values = new Dictionary<string, object>
				{
					{ "MachineId", MachineInformation.Id },
					{ "ApplicationId", ApplicationInformation.Id },
					{ "UserId", UserInformation.Id },
					{ "Class", callingClass },
					{ "Method", callingMethod },
					{ "Comments", callingComment },
					{ "Action", "Test Event" }
				};

				Event(Datum.ScopeType.Customer, "TestEvent", values);
			});
		}

		#endregion

		#region Execution

		/// <summary>
		/// Returns immediately and never throws. Tasks are not awaited, so two calls may send in
		/// either order.
		/// </summary>
		public static void WithExceptionSafeThread(Action action)
		{
			try
			{
				// Checked on the caller's thread, so with NoAppTel set no task is created at all.
				if (Shared.IsSet(@"NoAppTel"))
					return;

				Task.Run(() => 
				{
					try
					{
						// Names the pool thread AppTel so that its log lines can be told apart.
						Log.SetCurrentThreadName(@"AppTel");
						action();
					}
					catch (Exception x)
					{
						Log.Exception(x);
					}
				});
			}
			catch (Exception x)
			{
				Log.Exception(x);
			}
		}

		/// <summary>
		/// Send a Datum Event and return immediately.
		/// </summary>
		public static void Event(Datum.ScopeType scope, string table, string column, object value)
		{
			WithExceptionSafeThread(() => Transmitter.Send(new Datum(scope, Datum.DatumType.Event, table, column, value)));
		}

		public static void Event(Datum.ScopeType scope, string table, Dictionary<string, object> values)
		{
			WithExceptionSafeThread(() => Transmitter.Send(new Datum(scope, Datum.DatumType.Event, table, values)));
		}

		public static void State(Datum.ScopeType scope, string table, string column, object value)
		{
			WithExceptionSafeThread(() => Transmitter.Send(new Datum(scope, Datum.DatumType.State, table, column, value)));
		}

		/// <summary>
		/// The only send in this class that runs on the calling thread, skips the NoAppTel check
		/// and lets Transmitter exceptions reach the caller.
		/// </summary>
		public static void State_Sync(Datum.ScopeType scope, string table, Dictionary<string, object> values)
		{
			Transmitter.Send(new Datum(scope, Datum.DatumType.State, table, values));
		}

		public static void State(Datum.ScopeType scope, string table, Dictionary<string, object> values)
		{
			WithExceptionSafeThread(() => Transmitter.Send(new Datum(scope, Datum.DatumType.State, table, values)));
		}

		/// <summary>
		/// Sends all hardware datums from MachineInformation as one list in a single Transmitter
		/// call.
		/// </summary>
		public static void Environment()
		{
			WithExceptionSafeThread(() =>
			{
				var list = new List<Datum>();
				list.AddRange(MachineInformation.Hardware());
				Transmitter.Send(list);
			});
		}

		public static void Exception(Exception x)
		{
			// The exception object itself is the value; Datum lists Exception as a known type so
			// that it can be serialized.
			WithExceptionSafeThread(() => Event(Datum.ScopeType.Application, "Exception", "Message", x));
		}

		#endregion

		#region Private Members

		/// <summary>
		/// Customer identity is read from Information inside the task, so slow lookups do not block
		/// the caller.
		/// </summary>
		private static void LicenseAction(string action)
		{
			WithExceptionSafeThread(() =>
			{
				var CustomerId = Information.CustomerId();
				var RegistrationName = Information.CustomerName();
				var ProductLine = Information.ProductLine();

				var values = new Dictionary<string, object>
				{
					{ "ClientNumber", CustomerId },
					{ "RegistrationName", RegistrationName },
					{ "ProductLine", ProductLine },
					{ "Action", action },
					{ "MachineId", MachineInformation.Id },
					{ "ApplicationId", ApplicationInformation.Id },
					{ "UserId", UserInformation.Id }
				};

				Event(Datum.ScopeType.Customer, "License", values);
			});
		}


		#endregion
	}
}
