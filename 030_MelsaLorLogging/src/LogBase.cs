using System;

namespace MelsaLor.Logging
{
    /// <summary>
    /// Base of the engine's logs; NullLog is the log used when no log manager is given.
    /// </summary>
    public abstract class LogBase : ILog
    {
        private static readonly ILog nullLog = new NullLog();

        public static ILog NullLog
        {
            get { return nullLog; }
        }

        public abstract void Debug(object message);

        public abstract void Debug(object message, Exception exception);

        public abstract void Info(object message);

        public abstract void Info(object message, Exception exception);

        public abstract void Error(object message);

        public abstract void Error(object message, Exception exception);
    }
}
