/*
 * Publishes reporting tracing events through one lazily created EventSource reached through Log.
 * Each method writes an event whose ID, level and keyword are fixed by its Event attribute.
 */
using System;
using System.Diagnostics.Tracing;

namespace VelreLor.AccountingServices.Logging
{
	public class ReportingEventSource : EventSource
	{
		private static class EventId
		{
			private const int Base = 100;

			public const int Error = 100;

			public const int Diagnostic = 101;

			public const int Performance = 102;

			public const int Warning = 103;
		}

		/// <summary>
		/// Each keyword is a separate bit, so a listener that enables Performance | Error (value 6)
		/// receives both kinds of event.
		/// </summary>
		public static class Keywords
		{
			public const EventKeywords Diagnostic = (EventKeywords)1L;

			public const EventKeywords Performance = (EventKeywords)2L;

			public const EventKeywords Error = (EventKeywords)4L;

			public const EventKeywords Warning = (EventKeywords)8L;
		}

		private static class Messages
		{
			public const string Error = "Error";

			public const string Diagnostic = "Diagnostic";

			public const string Performance = "Performance";

			public const string Warning = "Warning";
		}

		public static class Tasks
		{
			public const EventTask AdditionalInfoTask = (EventTask)1;
		}

		/// <summary>
		/// The instance is built the first time Log is read, and the private constructor keeps it
		/// the only one.
		/// </summary>
		private static readonly Lazy<ReportingEventSource> log = new Lazy<ReportingEventSource>(() => new ReportingEventSource());

		public static ReportingEventSource Log => log.Value;

		private ReportingEventSource()
		{
		}

		[Event(100, Message = "Error", Level = EventLevel.Error, Keywords = Keywords.Error)]
		public void Error(string className, string methodName, string message)
		{
			WriteEvent(100, className, methodName, message);
		}

		[Event(101, Message = "Diagnostic", Level = EventLevel.Informational, Keywords = Keywords.Diagnostic)]
		public void Informational(string className, string methodName, string message)
		{
			WriteEvent(101, className, methodName, message);
		}

		[Event(102, Message = "Performance", Level = EventLevel.Informational, Keywords = Keywords.Performance)]
		public void Performance(string className, string methodName, string message, double milliseconds)
		{
			// The duration is written as a double after the three strings, matching the parameter
			// order the manifest is built from.
			WriteEvent(102, className, methodName, message, milliseconds);
		}

		/// <summary>
		/// Warnings carry the Diagnostic keyword, so a listener filtering by keyword must enable
		/// Diagnostic, not Warning, to receive them.
		/// </summary>
		[Event(103, Message = "Warning", Level = EventLevel.Warning, Keywords = Keywords.Diagnostic)]
		public void Warning(string className, string methodName, string message)
		{
			WriteEvent(103, className, methodName, message);
		}
	}
}
