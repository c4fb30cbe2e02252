namespace VelreLor.AccountingServices.Logging
{
    using System.Diagnostics.Tracing;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// This class is explicitly implemented as a public class for 2 reasons
    /// - Microsoft's recommended practice is to create a partial class containing
    /// repository access. In order to do this it would have to be in the service layer
    /// which is not accessible to this repository
    /// - This is also not possible because the service layer references this project but
    /// is awkward because it has a project reference to a dll loaded at runtime (awkward)
    /// </summary>
    public class PervasiveRepositoryEventSource : EventSource
    {
        #region ETW EventIDs
        /// <summary>
        /// Event IDs start at 100 and each follows the previous one, so Error is 100, Diagnostic
        /// 101, Performance 102, Warning 103 and MetadataDiagnostics 104. An ID must not be reused
        /// or renumbered once listeners depend on it.
        /// </summary>
        private static class EventId
        {
            private const int Base = 100;
            public const int Error = Base;
            public const int Diagnostic = Error + 1;
            public const int Performance = Diagnostic + 1;
            public const int Warning = Performance + 1;
            public const int MetadataDiagnostics = Warning + 1;
        }
        #endregion

        #region ETW Tasks
        /// <summary>
        /// Task values are kept for ETW consumers. No event in this class sets a Task.
        /// </summary>
        public static class Tasks
        {
            public const EventTask AdditionalInfoTask = (EventTask)1;
        }
        #endregion
        #region ETW Keywords
        /// <summary>
        /// Keywords are single bits (1, 2, 4, 8) so a listener can combine them into a mask. A new
        /// keyword must take the next unused power of two.
        /// </summary>
        public static class Keywords
        {
            public const EventKeywords Diagnostic = (EventKeywords)1;
            public const EventKeywords Performance = (EventKeywords)2;
            public const EventKeywords Error = (EventKeywords)4;
            public const EventKeywords Warning = (EventKeywords)8;
        }
        #endregion

        #region ETW Events Messages
        /// <summary>
        /// These are the Message templates for the events. They hold no placeholders, so the
        /// payload goes only into the event's fields.
        /// </summary>
        private static class Messages
        {
            public const string Error = "Error";
            public const string Diagnostic = "Diagnostic";
            public const string Performance = "Performance";
            public const string Warning = "Warning";
        }
        #endregion

        #region Event definitions

        /// <summary>
        /// Singleton pattern (just to prevent two instances of the static log)
        /// </summary>
        private static readonly System.Lazy<PervasiveRepositoryEventSource> log = 
            new System.Lazy<PervasiveRepositoryEventSource>(() => new PervasiveRepositoryEventSource());

        /// <summary>
        /// Public static instance of the log to be accessed by classes that need to trace (log) events
        /// </summary>
        public static PervasiveRepositoryEventSource Log { get { return log.Value; } }

        /// <summary>
        /// Restricting this constructor ensures (by compiler) that only an instance of the class can be accessed
        /// </summary>
        private PervasiveRepositoryEventSource() { }

        /// <summary>
        /// Error
        /// </summary>
        // Functions that emits events (for .NET compile-time check)
        [Event(EventId.Error, Message = Messages.Error, 
            Level = EventLevel.Error, Keywords = Keywords.Error)]
        public void Error(string className, string methodName, string message)
        {
            // explicit delegation to the base class
            this.WriteEvent(EventId.Error, className, methodName, message);
        }

        /// <summary>
        /// Diagnostics
        /// </summary>
        [Event(EventId.Diagnostic, Message = Messages.Diagnostic,
            Level = EventLevel.Informational, Keywords = Keywords.Diagnostic)]
        public void Informational(string className, string methodName, string message)
        {
            // The ID passed to WriteEvent must match the Event attribute's ID and the order of the
            // parameters. Otherwise EventSource writes a mismatched manifest.
            this.WriteEvent(EventId.Diagnostic, className, methodName, message);
        }

        /// <summary>
        /// Metadata diagnostics 
        /// </summary>
        [Event(EventId.MetadataDiagnostics, Message = Messages.Diagnostic,
            Level = EventLevel.Informational, Keywords = Keywords.Diagnostic)]
        public void Metadata(string ColumnName, string Message, [CallerMemberName] string CallingMethod = "")
        {
            // CallerMemberName supplies the calling member's name as the third payload field.
            // Callers should leave that argument out.
            WriteEvent(EventId.MetadataDiagnostics, ColumnName, Message, CallingMethod);
        }

        /// <summary>
        /// Performance event
        /// </summary>
        [Event(EventId.Performance, Message = Messages.Performance,
            Level = EventLevel.Informational, Keywords = Keywords.Performance)]
        public void Performance(string className, string methodName, string message, double milliseconds)
        {
            // explicit delegation to the base class using the object array overload
            this.WriteEvent(EventId.Performance, new object[] { className, methodName, message, milliseconds });
        }

        /// <summary>
        /// Warning indicates that an incorrect state of execution has been detected
        /// (but not an error) 
        /// </summary>
        [Event(EventId.Warning, Message = Messages.Warning,
            Level = EventLevel.Warning, Keywords = Keywords.Diagnostic)]
        public void Warning(string className, string methodName, string message)
        {
            // Warning is raised at the Warning level but is filtered under the Diagnostic keyword,
            // not the Warning keyword.
            this.WriteEvent(EventId.Warning, className, methodName, message);
        }
        #endregion
    }
}
