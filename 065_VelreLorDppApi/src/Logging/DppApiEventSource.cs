using System;
using System.Diagnostics;
using System.Diagnostics.Tracing;

namespace VelreLor.DppApi.Logging
{
	/// <summary>
	/// Custom API event source.
	/// </summary>
	/// <seealso cref="System.Diagnostics.Tracing.EventSource" />
	public class DppApiEventSource : EventSource
	{
		/// <summary>
		/// EventIds must be unique within an EventSource.
		/// </summary>
		private static class EventId
		{
			/// <summary>
			/// Event IDs start at 100 and are offset from this base, so every new event must take
			/// an unused offset to keep IDs unique within this source.
			/// </summary>
			private const int Base = 100;
            /// <summary>
            /// The error event id
            /// </summary>
            public const int Error = Base + 0;
            /// <summary>
            /// The diagnostic event id
            /// </summary>
            public const int Diagnostic = Base + 1;
            /// <summary>
            /// The performance event id
            /// </summary>
            public const int Performance = Base + 2;
            /// <summary>
            /// The warning event id event
            /// </summary>
            public const int Warning = Base + 3;
        }

		/// <summary>
		/// Custom Keywords for this event source.
		/// </summary>
		public static class Keywords
		{
			/// <summary>
			/// For logging in <c>Debug</c> mode
			/// </summary>
			public const EventKeywords Diagnostic = (EventKeywords)0x1;
			/// <summary>
			/// For tracking performance
			/// </summary>
			public const EventKeywords Performance = (EventKeywords)0x2;
			/// <summary>
			/// For logging errors
			/// </summary>
			public const EventKeywords Error = (EventKeywords)0x4;
			/// <summary>
			/// For logging warnings
			/// </summary>
			public const EventKeywords Warning = (EventKeywords)0x8;
		}

		/// <summary>
		/// These names are used as the Message templates in the Event attributes, so each event's
		/// message is its level name rather than the passed text.
		/// </summary>
		private static class Messages
		{
			public const string Error = nameof(Error);
			public const string Diagnostic = nameof(Diagnostic);
			public const string Performance = nameof(Performance);
			public const string Warning = nameof(Warning);
		}

		/// <summary>
		/// Custom Task for this event source.
		/// </summary>
		public static class Tasks
		{
			/// <summary>
			/// A task value must be nonzero, because zero means no task in EventSource.
			/// </summary>
			public const EventTask AdditionalInfoTask = (EventTask)1;
		}

		/// <summary>
		/// Lazy gives thread-safe, one-time creation; EventSource allows only one instance per
		/// source name in a process.
		/// </summary>
		private static readonly Lazy<DppApiEventSource> log = new Lazy<DppApiEventSource>(() => new DppApiEventSource());

		/// <summary>
		/// The singleton event source instance.
		/// </summary>
		public static DppApiEventSource Log
		{
			// All callers share this single instance.
			get { return log.Value; }
		}
		
		/// <summary>
		/// The private constructor forces every caller through Log, so no second instance with the
		/// same name can be created.
		/// </summary>
		private DppApiEventSource()
		{
		}

		/// <summary>
		/// Tells us about major errors (Usually exceptions) that we need to watch (along with the stack trace).
		/// </summary>
		/// <param name="className">Name of the class the event was triggered from.</param>
		/// <param name="methodName">Name of the method the event was triggered from.</param>
		/// <param name="message">Message to log.</param>
		[Event(EventId.Error, Level = EventLevel.Error, Keywords = Keywords.Error, Message = Messages.Error)]
		public void Error(string className, string methodName, string message) => WriteEvent(EventId.Error, className, methodName, message);

		/// <summary>
		/// Debug information (Parameters, return objects, etc) that we want to be able to see for dianostic
		/// purposes. Typically this will be filtered out of all logging except in our normal appliction logs or
		/// with a developper's switch to see this in debug logging.
		/// </summary>
		/// <param name="className">Name of the class the event was triggered from.</param>
		/// <param name="methodName">Name of the method the event was triggered from.</param>
		/// <param name="message">Message to log.</param>
		[Event(EventId.Diagnostic, Level = EventLevel.Informational, Keywords = Keywords.Diagnostic, Message = Messages.Diagnostic)]
		public void Informational(string className, string methodName, string message) => WriteEvent(EventId.Diagnostic, className, methodName, message);

		/// <summary>
		/// Tracking performance times for the Performance dashboard (developper engineers only).
		/// </summary>
		/// <param name="className">Name of the class the event was triggered from.</param>
		/// <param name="methodName">Name of the method the event was triggered from.</param>
		/// <param name="message">Message to log.</param>
		/// <param name="milliseconds">The amount of milliseconds to log.</param>
		[Event(EventId.Performance, Level = EventLevel.Informational, Keywords = Keywords.Performance, Message = Messages.Performance)]
		public void Performance(string className, string methodName, string message, double milliseconds) => WriteEvent(EventId.Performance, className, methodName, message, milliseconds);

		/// <summary>
		/// This tells us about warnings. It happen if we notice something
		/// that our code should automatically fix that opposed to errors
		/// that are unrecoverable. An example was in the Line Job Codes in
		/// Document entry when a job code does exist and we can automatically
		/// move the user to the GL Account tab.
		/// </summary>
		/// <param name="className">Name of the class the event was triggered from.</param>
		/// <param name="methodName">Name of the method the event was triggered from.</param>
		/// <param name="message">Message to log.</param>
		[Event(EventId.Warning, Level = EventLevel.Warning, Keywords = Keywords.Diagnostic, Message = Messages.Warning)]
		public void Warning(string className, string methodName, string message) => WriteEvent(EventId.Warning, className, methodName, message);
	}
}
