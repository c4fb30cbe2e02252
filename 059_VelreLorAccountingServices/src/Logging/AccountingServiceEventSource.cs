/*
 * Publishes this service's tracing events through one EventSource instance, reached through Log
 * and created on first use. Each public method writes one event whose ID, level and keyword come
 * from its Event attribute, so listeners can filter by level or by keyword bits.
 */
using System;
using System.Diagnostics.Tracing;
using System.Runtime.CompilerServices;

namespace VelreLor.AccountingServices.Logging
{
	public class AccountingServiceEventSource : EventSource
	{
		private static class EventId
		{
			private const int Base = 100;

			public const int Error = 100;

			public const int Diagnostic = 101;

			public const int Performance = 102;

			public const int Warning = 103;

			public const int MetadataDiagnostics = 104;
		}

		/// <summary>
		/// Each keyword is a separate bit, so a listener can enable several at once by OR-ing them;
		/// for example, Diagnostic | Error is 5.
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
		/// Lazy builds the single instance the first time Log is read, and by default does so
		/// thread-safely. The private constructor stops other code from creating more.
		/// </summary>
		private static readonly Lazy<AccountingServiceEventSource> log = new Lazy<AccountingServiceEventSource>(() => new AccountingServiceEventSource());

		public static AccountingServiceEventSource Log => log.Value;

		private AccountingServiceEventSource()
		{
		}

		[Event(100, Message = "Error", Level = EventLevel.Error, Keywords = Keywords.Error)]
		public void Error(string className, string methodName, string message)
		{
			// The ID passed to WriteEvent must equal the ID in the Event attribute, and the
			// arguments must follow the parameter order, or the generated manifest and the written
			// event disagree.
			WriteEvent(100, className, methodName, message);
		}

		[Event(101, Message = "Diagnostic", Level = EventLevel.Informational, Keywords = Keywords.Diagnostic)]
		public void Informational(string className, string methodName, string message)
		{
			WriteEvent(101, className, methodName, message);
		}

		[Event(104, Message = "Diagnostic", Level = EventLevel.Informational, Keywords = Keywords.Diagnostic)]
		public void Metadata(string ColumnName, string Message, [CallerMemberName] string CallingMethod = "")
		{
			WriteEvent(104, ColumnName, Message, CallingMethod);
		}

		[Event(102, Message = "Performance", Level = EventLevel.Informational, Keywords = Keywords.Performance)]
		public void Performance(string className, string methodName, string message, double milliseconds)
		{
			WriteEvent(102, className, methodName, message, milliseconds);
		}

		[Event(103, Message = "Warning", Level = EventLevel.Warning, Keywords = Keywords.Diagnostic)]
		public void Warning(string className, string methodName, string message)
		{
			WriteEvent(103, className, methodName, message);
		}
	}
}
