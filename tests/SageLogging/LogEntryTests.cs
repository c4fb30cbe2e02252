using System;
using System.Data;
using System.Linq;
using Backend.Tests.AOFServices;
using Sage.AOF;
using Sage.Logging;
using Xunit;

namespace Backend.Tests.SageLogging
{
	/// <summary>
	/// A program writes log entries through Sage.Logging, which hands them to Sage.STO.Logging.dll in the
	/// shared folder (the test's own folder), and reads them back for the log viewer, on the Log entity of
	/// the shipped AOF metadata.
	/// </summary>
	public class LogEntryTests
	{
		[Fact]
		public void EntriesOfEnabledLogTypesAreWrittenAndListed()
		{
			bool returnExceptions = Log.ReturnExceptionsToCaller;
			Log.ReturnExceptionsToCaller = true;
			using (WorkingSet ws = new WorkingSet())
			{
				ws.AddValue(Sage.AOF.Constants.Session, new TestSession(), WorkingSetScope.Thread);
				bool securityEnabled = Log.GetEnabledState(LogType.Security);
				try
				{
					Log.SetEnabledState(LogType.Security, false);
					Log.CreateEntry("  Nightly backup finished  ", LogType.Application, LogSeverity.Warning, "Backup");
					string disabledId = new LogEntry("Password changed", LogType.Security, LogSeverity.Information).Create();

					Assert.Null(disabledId);
					DataRow[] rows = LogUIData.GetAllEntries().Tables["Log"].Rows.Cast<DataRow>()
						.Where(r => (r["LTASK"] as string) == "Backup" || (r["LMSG"] as string) == "Password changed").ToArray();
					DataRow row = Assert.Single(rows);
					Assert.Equal("Nightly backup finished", row["LMSG"]);
					Assert.Equal((int)LogType.Application, row["LLTYPID"]);
					Assert.Equal((int)LogSeverity.Warning, row["LLSEVID"]);
					Assert.Equal(32, ((string)row["LLOGID"]).Length);
					Assert.Equal(((DateTime)row["LCR8TM"]).ToString("yyyy-MM-dd HH:mm:ss.fff"), ((DateTime)row["CreatedOn"]).ToString("yyyy-MM-dd HH:mm:ss.fff"));
				}
				finally
				{
					Log.SetEnabledState(LogType.Security, securityEnabled);
					ws.RemoveValue(Sage.AOF.Constants.Session, WorkingSetScope.Thread);
					Log.ReturnExceptionsToCaller = returnExceptions;
				}
			}
		}
	}
}
