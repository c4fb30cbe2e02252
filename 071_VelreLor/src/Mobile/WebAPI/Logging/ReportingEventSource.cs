/*
 * Writes structured ETW events for errors, diagnostics, warnings and timings through one lazily
 * created EventSource instance, with the same ids, levels and keywords as
 * MobileProjectsEventSource. Listeners tell the two apart by source name, which EventSource
 * derives from the class name by default. Each Event attribute id must match the id its method
 * passes to WriteEvent.
 */
using System;
using System.Diagnostics.Tracing;

namespace VelreLor.Mobile.WebAPI.Logging
{
    public class ReportingEventSource : EventSource
    {
        /// <summary>
        /// Created on the first Log access. Lazy keeps creation thread-safe so only one instance
        /// exists.
        /// </summary>
        private static readonly Lazy<ReportingEventSource> log =
            new Lazy<ReportingEventSource>(() => new ReportingEventSource());

        /// <summary>
        /// Private so every caller goes through Log.
        /// </summary>
        private ReportingEventSource()
        { }

        public static ReportingEventSource Log { get { return log.Value; } }

        public static class Keywords
        {
            /// <summary>
            /// Bit flags, so Diagnostic | Performance = 3 enables both.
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
            public const string Error = "Error";
            public const string Diagnostic = "Diagnostic";
            public const string Performance = "Performance";
            public const string Warning = "Warning";
        }

        private static class EventId
        {
            /// <summary>
            /// Ids are 100 through 103, in the order Error, Diagnostic, Performance, Warning.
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

        [Event(EventId.Diagnostic, Message = Messages.Diagnostic, Level = EventLevel.Informational, Keywords = Keywords.Diagnostic)]
        public void Informational(string className, string methodName, string message)
        {
            WriteEvent(EventId.Diagnostic, className, methodName, message);
        }

        /// <summary>
        /// Adds the elapsed milliseconds after class, method and message.
        /// </summary>
        [Event(EventId.Performance, Message = Messages.Performance, Level = EventLevel.Informational, Keywords = Keywords.Performance)]
        public void Performance(string className, string methodName, string message, double milliseconds)
        {
            WriteEvent(EventId.Performance, className, methodName, message, milliseconds);
        }

        /// <summary>
        /// Tagged with the Diagnostic keyword, not Warning, so keyword filters must include
        /// Diagnostic to see these events.
        /// </summary>
        [Event(EventId.Warning, Message = Messages.Warning, Level = EventLevel.Warning, Keywords = Keywords.Diagnostic)]
        public void Warning(string className, string methodName, string message)
        {
            WriteEvent(EventId.Warning, className, methodName, message);
        }
    }
}
