/*
 * Writes structured ETW events for errors, diagnostics, warnings and timings through one lazily
 * created EventSource instance. Each public method pairs with an Event attribute, and the id in
 * that attribute must match the id passed to WriteEvent. The ids run from 100 to 103. Keywords are
 * bit flags so listeners can enable them in combination.
 */
using System;
using System.Diagnostics.Tracing;

namespace VelreLor.Mobile.WebAPI.Logging
{
    public class MobileProjectsEventSource : EventSource
    {
        /// <summary>
        /// Lazy defers creation to the first Log access and makes it thread-safe. EventSource
        /// instances are meant to exist once per source name.
        /// </summary>
        private static readonly Lazy<MobileProjectsEventSource> log =
            new Lazy<MobileProjectsEventSource>(() => new MobileProjectsEventSource());

        /// <summary>
        /// Private so every caller goes through Log.
        /// </summary>
        private MobileProjectsEventSource()
        { }

        public static MobileProjectsEventSource Log { get { return log.Value; } }

        public static class Keywords
        {
            /// <summary>
            /// Powers of two so keywords can be combined, for example Error | Warning = 12.
            /// </summary>
            public const EventKeywords Diagnostic = (EventKeywords)1;
            public const EventKeywords Performance = (EventKeywords)2;
            public const EventKeywords Error = (EventKeywords)4;
            public const EventKeywords Warning = (EventKeywords)8;
        }

        public static class Tasks
        {
            public const EventTask AdditionalInfoTask = (EventTask)1;
        }

        private static class Messages
        {
            /// <summary>
            /// The message is a fixed word, and the payload fields are not formatted into it.
            /// </summary>
            public const string Error = "Error";
            public const string Diagnostic = "Diagnostic";
            public const string Performance = "Performance";
            public const string Warning = "Warning";
        }

        private static class EventId
        {
            /// <summary>
            /// Error is 100, Diagnostic 101, Performance 102 and Warning 103. Each id must equal
            /// the one in its Event attribute and WriteEvent call.
            /// </summary>
            private const int Base = 100;
            public const int Error = Base + 0;
            public const int Diagnostic = Base + 1;
            public const int Performance = Base + 2;
            public const int Warning = Base + 3;
        }
        [Event(EventId.Error, Message = Messages.Error, Level = EventLevel.Error, Keywords = Keywords.Error)]
        public void Error(string className, string methodName, string message)
        {
            WriteEvent(EventId.Error, className, methodName, message);
        }

        /// <summary>
        /// Uses the Diagnostic id and keyword at Informational level.
        /// </summary>
        [Event(EventId.Diagnostic, Message = Messages.Diagnostic, Level = EventLevel.Informational, Keywords = Keywords.Diagnostic)]
        public void Informational(string className, string methodName, string message)
        {
            WriteEvent(EventId.Diagnostic, className, methodName, message);
        }

        /// <summary>
        /// Carries the elapsed milliseconds as a fourth payload field after class, method and
        /// message.
        /// </summary>
        [Event(EventId.Performance, Message = Messages.Performance, Level = EventLevel.Informational, Keywords = Keywords.Performance)]
        public void Performance(string className, string methodName, string message, double milliseconds)
        {
            WriteEvent(EventId.Performance, className, methodName, message, milliseconds);
        }

        /// <summary>
        /// Warning events carry the Diagnostic keyword, so a listener filtering on Keywords.Warning
        /// alone does not receive them.
        /// </summary>
        [Event(EventId.Warning, Message = Messages.Warning, Level = EventLevel.Warning, Keywords = Keywords.Diagnostic)]
        public void Warning(string className, string methodName, string message)
        {
            WriteEvent(EventId.Warning, className, methodName, message);
        }
    }
}
