namespace VelreLor.WorkerEngineJobs.Logging
{
    using System;
    using System.Diagnostics.Tracing;
    /// <summary>
    /// Creates the EventSource for eventing notification of asynchronous
    /// reporting and refiner actions.
    /// </summary>
    /// <remarks>
    /// Constants containing the Operational Channel from ETW and the
    /// GUID identifying the source to ETW are not provided on the
    /// [EventSource] attribute.  EventSource derived from a framework-
    /// provided base class is not permitted to specify those values
    /// itself.  They'll be derived from the attribute on the derived class.
    /// 
    /// Arguments for each messages are defined as parameters to the WriteEvent()
    /// method where the method name is the EventName as an integer value.
    /// If parameters are not included with the associated WriteEvent, the parameter
    /// value will be an empty string when viewing paraeters in ETW.
    /// 
    /// To enable this EventSource when using PerfView:
    /// 
    ///          ProviderGuid:
    ///               File Extensions:  Guid
    ///               PerfView Format:  38c2485d-a545-5d66-5ce4-e5ff0142be3c
    ///                          Tip:  Run VirtualMachineName\PerfView.exe /nogui /accepteula listen   This will list all sources that are manifest-based registered
    /// PerfView command line
    ///           PerfView.exe /onlyProviders=*38C2485D-A545-5D66-5CE4-E5FF0142BE3C "/Providers:*DDD280A2-BEEB-4FF6-B4E5-A5E34A8C4A90,*D4B2091F-511F-430C-BD0C-F60A810CAAC6,*7AF7F4DE-ECC0-5540-43DB-AD4D9A68B1FB:3"  /nogui /accepteula /DataFile:perfView.etl collect  ... &lt;Wait&gt; ... PerfView.exe stop
    ///           Note:  Providers are:  [EventSourceClassName] * Guid (EventSourceClass.Log.Guid) : Verbosity (0=None, 1=Critical, 2=Error, 3=Warning, 4-Informational)
    /// </remarks>
    public class ReportingEventSource : EventSource
    {
        // This name must match the name in the Unit Tests to be found in ETW
        private static readonly Lazy<ReportingEventSource> log =
            new Lazy<ReportingEventSource>(() => new ReportingEventSource());
        /// <summary>
        /// The IDs passed to WriteEvent must equal the ID on the matching [Event] attribute, or
        /// EventSource reports a mismatch when it builds its manifest.
        /// </summary>
        private static class EventId
        {
            #region Constants

            // Starting EventID; so that event IDs don't clash with EventSource IDs (0xffff..0xfffe), or CSV (0x1..0x10)
            private const int Base = 100;
            /// <summary>
            /// Error event that results in Reporting operation failing.
            /// </summary>
            /// <remarks>
            /// Arguments:
            ///         string className
            ///         string methodName
            ///         string message
            /// </remarks>
            public const int Error = Base;

            /// <summary>
            /// Informational messages that show progress or state during Reporting.
            /// </summary>
            /// <remarks>
            /// Arguments:
            ///         string className
            ///         string methodName
            ///         string message
            /// </remarks>
            public const int Diagnostic = Base + 1;

            /// <summary>
            /// Informational messages that show method execution times.
            /// </summary>
            /// <remarks>
            /// Arguments:
            ///         string className
            ///         string methodName
            ///         string message
            ///         double milliseconds
            /// </remarks>
            public const int Performance = Base + 2;

            /// <summary>
            /// Warning messages informing of an important state or condition.
            /// </summary>
            /// <remarks>
            /// Arguments:
            ///         string className
            ///         string methodName
            ///         string message
            /// </remarks>
            public const int Warning = Base + 3;
            #endregion
        }
        /// <summary>
        /// This class allows for grouping of event messages processed by this channel.
        /// </summary>
        /// <remarks>
        /// The def file indicates the definition for each keyword exposed in this channel.
        /// Clients are allows to enable/disable consumption of events based on one or more keyword.
        /// </remarks>
        public static class Keywords
        {
            /// <summary>
            /// Keywords are bit flags, each a distinct power of two (1, 2, 4, 8), so listeners can
            /// combine them. For example, a mask of 5 enables Diagnostic and Error.
            /// </summary>
            public const EventKeywords Diagnostic = (EventKeywords)1L;
            public const EventKeywords Performance = (EventKeywords)2L;
            public const EventKeywords Error = (EventKeywords)4L;
            public const EventKeywords Warning = (EventKeywords)8L;
        }
        /// <summary>
        /// This class is defined as an easy way to get message strings that go with the events.
        /// </summary>
        /// <remarks>
        /// The ETW manifest permitted tagging messages with Message="..." so that you could discern
        /// the purpose of the channel since messages tend to be very terse.  It was incorrect for
        /// the message to be the same for all messages.
        /// 
        /// Each message defined below must have a Message= qualifier declared on both the WriteEvent()
        /// and the [Event(...)] attribute tag associated with that WriteEvent().
        /// </remarks>
        static class Messages
        {
            /// <summary>
            /// These are used as the Message text on the [Event] attributes below.
            /// </summary>
            public const string Error = "Error";
            public const string Diagnostic = "Diagnostic";
            public const string Performance = "Performance";
            public const string Warning = "Warning";
        }

        public static class Tasks
        {
            /// <summary>
            /// An event task value must be nonzero; zero means no task.
            /// </summary>
            public const EventTask AdditionalInfoTask = (EventTask)1;
        }

        /// <summary>
        /// If you return the same instance which can be directly referenced, you can access all WriteEvent() method.
        /// to send som message to be logged through ETW.
        /// 
        /// Defining methods that emit a specific event is actually optional.
        /// Calling WriterEvent(...) explicitly is sufficient.  This is just
        /// a notational convenience that goes along with the [Event(1000...)]
        /// attribute defined above.  You could get the same log with call
        /// to WriterEvent(1000, "yourMsg);
        /// 
        /// You can name things anuything you wish, but typically if you
        /// ever use a "stringly typed" means of writting to ETW, the names must
        /// match.  It doesn't hurt to keep the same name across the board to insure
        /// against accidental typos
        /// </summary>
        public static ReportingEventSource Log
        {
            // Lazy creates the single instance on first use and is thread safe by default.
            // Constructing a second EventSource with the same name would clash in ETW.
            get { return log.Value; }
        }


        /// <summary>
        /// The constructor is private, so callers must go through Log.
        /// </summary>
        private ReportingEventSource() {}

        #region --- Define sinleton instance

        /// <summary>
        /// Log Error EventSource
        /// </summary>
        /// <param name="message">The message to Log</param>
        /// <remarks>
        /// Parameter order should be same as Event atribute, WriteEvent, <EventName> method parameter order
        /// </remarks>
        [Event(EventId.Error, Level = EventLevel.Error, Message = Messages.Error,  Keywords = Keywords.Error)]
        public void Error(string className, string methodName, string message)
        {
            // The arguments must be passed in the same order as the method parameters, because ETW
            // maps payload fields by position.
            WriteEvent(EventId.Error, className, methodName, message);
        }

        /// <summary>
        /// Log Diagnostic EventSource
        /// </summary>
        /// <param name="message">The message to Log</param>
        /// <remarks>
        /// Parameter order should be same as Eevent atribute, WriteEvent -> EventName method parameter order
        /// </remarks>
        [Event(EventId.Diagnostic, Level = EventLevel.Informational, Message = Messages.Diagnostic, Keywords = Keywords.Diagnostic)]
        public void Informational(string className, string methodName, string message)
        {
            // This uses the Diagnostic ID, so the event appears under ID 101 even though the
            // method is named Informational.
            WriteEvent(EventId.Diagnostic, className, methodName, message);
        }

        /// <summary>
        /// Log Performance EventSource
        /// </summary>
        /// <remarks>
        /// Parameter order should be same as Event atribute, WriteEvent, <EventName> method parameter order
        /// </remarks>
        [Event(EventId.Performance, Level = EventLevel.Informational, Message = Messages.Performance, Keywords = Keywords.Performance)]
        public void Performance(string className, string methodName, string message, double milliseconds)
        {
            // The double argument means this goes through the params object[] overload of
            // WriteEvent, which is slower than the typed string overloads.
            WriteEvent(EventId.Performance, className, methodName, message, milliseconds);
        }

        /// <summary>
        /// Log Warning EventSource
        /// </summary>
        /// <param name="message">The message to Log</param>
        /// <remarks>
        /// Parameter order should be same as Event atribute, WriteEvent, EventName method parameter order
        /// </remarks>
        [Event(EventId.Warning, Level = EventLevel.Warning, Message = Messages.Warning, Keywords = Keywords.Diagnostic)]
        public void Warning(string className, string methodName, string message)
        {
            // Warning events carry Keywords.Diagnostic, not Keywords.Warning. A listener that
            // enables only keyword 8 will not receive them; it must enable keyword 1.
            WriteEvent(EventId.Warning, className, methodName, message);
        }
        #endregion
    }
}
