using System;
using System.ComponentModel.Composition;

namespace MelsaLor.Logging
{
    /// <summary>
    /// A way to pass a null value to ILogManager.
    /// Provides a fake log object. Exported as the log manager that the system repositories import.
    /// </summary>
    [Export(typeof(ILogManager))]
    public sealed class NullLogManager : ILogManager
    {
        /// <summary>
        /// Empty an uninitialized Logging Factory.
        /// </summary>
        public NullLogManager()
        {
        }

        /// <summary>
        ///     Get's the log for the specified type.
        /// </summary>
        /// <param name="type">Type used for naming the log.</param>
        /// <returns>A fake log instance.</returns>
        public ILog GetLogger(Type type)
        {
            // The type argument is ignored and may be null; every call builds a fresh NullLog, so
            // callers must not rely on getting the same instance back.
            return new NullLog();
        }

        /// <summary>
        ///     Gets a log with by specifying a key.
        /// </summary>
        /// <param name="key">The key used to find the log.</param>
        public ILog GetLogger(string key)
        {
            // The key is never looked up, so null, empty or unknown keys all still yield a log.
            return new NullLog();
        }

        /// <summary>
        /// Gets the logger for the specified generic.
        /// </summary>
        /// <typeparam name="T">Type used for naming the log.</typeparam>
        /// <returns>A fake log instance.</returns>
        public ILog GetLogger<T>()
        {
            // T plays no part in the result.
            return new NullLog();
        }
    }
}
