using System;
using System.Diagnostics;

namespace Sage.Diagnostics
{
	/// <summary>
	/// Writes the errors of the Sage programs to the system's event log.
	/// </summary>
	public static class EventLogger
	{
		/// <summary>
		/// Writes an exception to the event log, under the running program's name.
		/// </summary>
		public static void LogException(Exception exception)
		{
			EventLog.WriteEntry(AppDomain.CurrentDomain.FriendlyName, exception.ToString(), EventLogEntryType.Error);
		}
	}
}
