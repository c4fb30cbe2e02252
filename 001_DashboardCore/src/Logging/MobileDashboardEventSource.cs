/*
 * Emits the dashboard's trace events through one process-wide EventSource, and offers a disposable
 * helper that brackets a block of code with entry and exit events. Callers write through
 * MobileDashboardEventSource.Log. Each of its four event methods passes a class name, a method
 * name and a message, plus a duration for Performance, to WriteEvent under a fixed id, level and
 * keyword. MobileDashboardScopeLogger is meant for a using block: construction logs the entry, and
 * Dispose can log the elapsed milliseconds before it logs the exit, all as Informational events.
 */
using System;
using System.Diagnostics.Tracing;
using System.Globalization;

namespace Dashboard.Core.Logging
{
    public class MobileDashboardEventSource : EventSource
    {
        private static class EventId
        {
            private const int Base = 100;  // helps avoid unintended Id conflicts between tasks

            public const int Error = Base + 0;
            public const int Diagnostic = Base + 1;
            public const int Performance = Base + 2;
            public const int Warning = Base + 3;
        }

        public static class Keywords
        {
            /// <summary>
            /// Each keyword is its own bit (1, 2, 4, 8), so a listener can enable any mix of
            /// categories by OR-ing them.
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

        /// <summary>
        /// None of these messages has a placeholder, so a listener's formatted message is only the
        /// fixed word, and the names and text travel in the payload.
        /// </summary>
        private static class Messages
        {
            public const string Error = "Error";
            public const string Diagnostic = "Diagnostic";
            public const string Performance = "Performance";
            public const string Warning = "Warning";
        }

        /// <summary>
        /// Lazy in its default thread-safe mode creates one instance on the first read of Log, even
        /// when first calls race.
        /// </summary>
        private static readonly Lazy<MobileDashboardEventSource> log = new Lazy<MobileDashboardEventSource>(() => new MobileDashboardEventSource());

        public static MobileDashboardEventSource Log
        {
            get { return log.Value; }
        }

        private MobileDashboardEventSource() { }

        [Event(EventId.Error, Message = Messages.Error, Level = EventLevel.Error, Keywords = Keywords.Error)]
        public void Error(string className, string methodName, string message)
        {
            // The id passed here must match the id in this method's Event attribute, and the array
            // must follow the parameter order, because EventSource builds the event schema from
            // the method signature.
            WriteEvent(EventId.Error, new object[] { className, methodName, message });
        }

        [Event(EventId.Diagnostic, Message = Messages.Diagnostic, Level = EventLevel.Informational, Keywords = Keywords.Diagnostic)]
        public void Informational(string className, string methodName, string message)
        {
            WriteEvent(EventId.Diagnostic, new object[] { className, methodName, message });
        }

        [Event(EventId.Performance, Message = Messages.Performance, Level = EventLevel.Informational, Keywords = Keywords.Performance)]
        public void Performance(string className, string methodName, string message, double milliseconds)
        {
            WriteEvent(EventId.Performance, new object[] { className, methodName, message, milliseconds });
        }

        [Event(EventId.Warning, Message = Messages.Warning, Level = EventLevel.Warning, Keywords = Keywords.Warning)]
        public void Warning(string className, string methodName, string message)
        {
            WriteEvent(EventId.Warning, new object[] { className, methodName, message });
        }
    }

    public class MobileDashboardScopeLogger : IDisposable
    {
        private readonly string _className;
        private readonly string _methodName;
        private readonly bool _doLogExecutionTime;
        private readonly System.Diagnostics.Stopwatch _stopwatch;

        public MobileDashboardScopeLogger(string className, string methodName, bool doLogExecutionTime = false)
        {
            _className = className;
            _methodName = methodName;
            _doLogExecutionTime = doLogExecutionTime;
            if (_doLogExecutionTime)
            {
                _stopwatch = System.Diagnostics.Stopwatch.StartNew();
            }

            MobileDashboardEventSource.Log.Informational(_className, _methodName, "Entering " + _methodName);
        }

        private MobileDashboardScopeLogger() { }

        public void Dispose()
        {
            // The stopwatch exists only when this readonly flag was true, so the guard also keeps
            // Stop off a null field. For a 42 ms scope, the extra event's message is just "42",
            // formatted in the current culture and written before "Exiting".
            if (_doLogExecutionTime)
            {
                _stopwatch.Stop();
                MobileDashboardEventSource.Log.Informational(_className, _methodName, _stopwatch.ElapsedMilliseconds.ToString(CultureInfo.CurrentCulture));
            }

            MobileDashboardEventSource.Log.Informational(_className, _methodName, "Exiting " + _methodName);
        }
    }
}
