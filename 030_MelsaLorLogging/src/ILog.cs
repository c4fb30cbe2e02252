using System;

namespace MelsaLor.Logging
{
    /// <summary>
    /// A log the engine writes its messages to; ILogManager hands it out.
    /// </summary>
    public interface ILog
    {
        void Debug(object message);

        void Debug(object message, Exception exception);

        void Info(object message);

        void Info(object message, Exception exception);

        void Error(object message);

        void Error(object message, Exception exception);
    }
}
