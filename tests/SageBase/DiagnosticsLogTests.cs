/*
 * Points the process-wide Sage.Diagnostics.Log at a file under a new DataRoot. It writes one
 * information entry through Log and one error through EventLogger, closes the log, and reads both
 * back through a Log opened on that file. The finally block turns the levels off and reopens the
 * previous file.
 */
using System;
using System.IO;
using Sage.Diagnostics;
using Xunit;

namespace Backend.Tests.SageBase
{
	[Collection("Sage.DataRoot")]
	public class DiagnosticsLogTests
	{
		[Fact]
		public void WritesAndReadsBackLogEntries()
		{
			var folder = DataRoot.Create();
			var file = Path.Combine(folder, "test.slg");
			var previous = Log.Settings.FileName;
			// The log is closed before its settings change and opened again by Initialize with the
			// new ones.
			Log.Close();
			Log.Settings.FileName = file;
			Log.Settings.ReserveSpace = false;
			Log.Settings.CompressedFile = false;
			Log.Settings.InfoEnabled = true;
			Log.Settings.ErrorEnabled = true;
			try
			{
				Log.Initialize();
				Log.Information("Hello {0}", 42);
				EventLogger.WriteMessage("Messaging", "board down", MessageType.Error);
				// The log is closed before the reader opens the same file.
				Log.Close();

				using (var log = new Log(file, false))
				{
					Assert.Equal(2, log.RecordCount);
					var first = log.ReadEntry(0);
					Assert.Equal("Information", first.Type);
					Assert.Contains("Hello 42", first.Data);
					var second = log.ReadEntry(1);
					Assert.Equal("Error", second.Type);
					// EventLogger's message is stored in the same log with its source as a
					// "Messaging: " prefix.
					Assert.Contains("Messaging: board down", second.Data);
				}
			}
			finally
			{
				Log.Settings.InfoEnabled = false;
				Log.Settings.ErrorEnabled = false;
				Log.Close();
				Log.Settings.FileName = previous;
				Log.Initialize();
			}
		}
	}
}
