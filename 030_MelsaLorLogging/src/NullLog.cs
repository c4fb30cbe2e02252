/*
 * Every override has an empty body, so any call, with any message or exception including null,
 * returns without effect; LogBase.NullLog exposes one shared instance.
 */
using System;

namespace MelsaLor.Logging
{
    /// <summary>
    /// A log that writes nothing.
    /// </summary>
    public sealed class NullLog : LogBase
    {
        public override void Debug(object message)
        {
        }

        public override void Debug(object message, Exception exception)
        {
        }

        public override void Info(object message)
        {
        }

        public override void Info(object message, Exception exception)
        {
        }

        public override void Error(object message)
        {
        }

        public override void Error(object message, Exception exception)
        {
        }
    }
}
