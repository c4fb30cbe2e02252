using System;
using System.Data;
using System.Linq;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Logging;
using Xunit;

namespace Backend.Tests.SageLogging
{
	/// <summary>
	/// A program writes log entries through Sage.Logging, which hands them to Sage.STO.Logging.dll in the
	/// shared folder (the test's own folder), and reads them back for the log viewer.
	/// </summary>
	public class LogEntryTests
	{
		private class TestSession : ISession
		{
			public object GetObject(string name) { return null; }
			public string GetString(string name) { return null; }
		}

		// The Log entity as the AOF metadata would define it: the log and the log types with their enabled state.
		private static void DefineLogEntity()
		{
			DataSet log = new DataSet("Log");
			DataTable entries = log.Tables.Add("Log");
			foreach (string column in new[] { "LLOGID", "LTASK", "LMSG", "LDTLS", "LDTLSS", "LCOMPTR", "LAPPL", "LWINUSR" })
				entries.Columns.Add(column);
			foreach (string column in new[] { "LLTYPID", "LLSEVID", "LPID" })
				entries.Columns.Add(column, typeof(int));
			entries.Columns.Add("LCR8DT", typeof(DateTime));
			entries.Columns.Add("LCR8TM", typeof(DateTime));
			DataTable types = log.Tables.Add("QLM_MASTER_LOG_TYPE");
			types.Columns.Add("LTID", typeof(int));
			types.Columns.Add("LTDESC");
			types.Columns.Add("LTACTIV", typeof(bool));
			types.Rows.Add((int)LogType.Application, "Application", true);
			types.Rows.Add((int)LogType.Security, "Security", false);
			SageEntityService.DefineOperation("Log_UI-Grid", "Log", log, null, null);
		}

		[Fact]
		public void EntriesOfEnabledLogTypesAreWrittenAndListed()
		{
			DefineLogEntity();
			bool returnExceptions = Log.ReturnExceptionsToCaller;
			Log.ReturnExceptionsToCaller = true;
			using (WorkingSet ws = new WorkingSet())
			{
				ws.AddValue(Sage.AOF.Constants.Session, new TestSession(), WorkingSetScope.Thread);
				try
				{
					Log.CreateEntry("  Nightly backup finished  ", LogType.Application, LogSeverity.Warning, "Backup");
					string disabledId = new LogEntry("Password changed", LogType.Security, LogSeverity.Information).Create();

					Assert.Null(disabledId);
					DataRow[] rows = LogUIData.GetAllEntries().Tables["Log"].Rows.Cast<DataRow>()
						.Where(r => (string)r["LTASK"] == "Backup" || (string)r["LMSG"] == "Password changed").ToArray();
					DataRow row = Assert.Single(rows);
					Assert.Equal("Nightly backup finished", row["LMSG"]);
					Assert.Equal((int)LogType.Application, row["LLTYPID"]);
					Assert.Equal((int)LogSeverity.Warning, row["LLSEVID"]);
					Assert.Equal(32, ((string)row["LLOGID"]).Length);
				}
				finally
				{
					ws.RemoveValue(Sage.AOF.Constants.Session, WorkingSetScope.Thread);
					Log.ReturnExceptionsToCaller = returnExceptions;
				}
			}
		}
	}
}
