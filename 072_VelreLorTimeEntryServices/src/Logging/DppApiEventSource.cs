using System;
using System.Diagnostics.Tracing;

namespace VelreLor.TimeEntryServices.Logging
{
    /// <summary>
    /// Event source for API logging; one shared instance is created lazily on first use of Log.
    /// </summary>
    public class DppApiEventSource : EventSource
    {
        public static DppApiEventSource Log { get { return log.Value; } }

        /// <summary>
        /// Private constructor.
        /// </summary>
        private DppApiEventSource()
        { }

        private static readonly Lazy<DppApiEventSource> log =
            new Lazy<DppApiEventSource>(() => new DppApiEventSource());

        /// <summary>
        /// Defines keywords used to control level of detail collected.
        /// </summary>
        public static class Keywords
        {
            /// <summary>
            /// Keyword values are separate bit flags so listeners can combine them, e.g. Error |
            /// Warning = 0x000C.
            /// </summary>
            public const EventKeywords Diagnostic = (EventKeywords)0x0001L;
            public const EventKeywords Performance = (EventKeywords)0x0002L;
            public const EventKeywords Error = (EventKeywords)0x0004L;
            public const EventKeywords Warning = (EventKeywords)0x0008L;
        }

        /// <summary>
        /// Defines ID numbers for all events. Numbers are used to avoid cleverness in passing parameters that could be inadvertently changed during refactoring.
        /// Assign IDs sequentially starting with the provided base.
        /// </summary>
        private static class EventId
        {
            /// <summary>
            /// Event ids run from Base upward: Error 100, Diagnostic 101, Performance 102, Warning
            /// 103.
            /// </summary>
            private const int Base = 100;

            public const int Error = Base;
            public const int Diagnostic = Base + 1;
            public const int Performance = Base + 2;
            public const int Warning = Base + 3;
        }

        /// <summary>
        /// Defines tasks used to group together individual events into higher level execution.
        /// </summary>
        public static class Tasks
        {
            public const EventTask AdditionalInfoTask = (EventTask)0x00001;
        }

        /// <summary>
        /// Defines the predefined event messages.
        /// </summary>
        private static class Messages
        {
            public const string Error = "Error";
            public const string Diagnostic = "Diagnostic";
            public const string Performance = "Performance";
            public const string Warning = "Warning";
        }

        /// <summary>
        /// The first argument of each WriteEvent call must match the event id in its attribute, and
        /// its arguments must match the method's parameters.
        /// </summary>
        [Event(EventId.Error, Level = EventLevel.Error, Message = Messages.Error, Keywords = Keywords.Error)]
        public void Error(string className, string methodName, string message)
        {
            WriteEvent(EventId.Error, className, methodName, message);
        }

        [Event(EventId.Diagnostic, Level = EventLevel.Informational, Message = Messages.Diagnostic, Keywords = Keywords.Diagnostic)]
        public void Informational(string className, string methodName, string message)
        {
            WriteEvent(EventId.Diagnostic, className, methodName, message);
        }

        [Event(EventId.Performance, Level = EventLevel.Informational, Message = Messages.Performance, Keywords = Keywords.Performance)]
        public void Performance(string className, string methodName, string message, double milliseconds)
        {
            WriteEvent(EventId.Performance, className, methodName, message, milliseconds);
        }

        /// <summary>
        /// Warning events use the Diagnostic keyword, so they are enabled by the Diagnostic flag
        /// and not by the Warning flag.
        /// </summary>
        [Event(EventId.Warning, Level = EventLevel.Warning, Message = Messages.Warning, Keywords = Keywords.Diagnostic)]
        public void Warning(string className, string methodName, string message)
        {
            WriteEvent(EventId.Warning, className, methodName, message);
        }
    }
}
