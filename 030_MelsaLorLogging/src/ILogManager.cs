using System;

namespace MelsaLor.Logging
{
    /// <summary>
    /// A way to provide a mechanism for adapting the logging infrastructure to different
    /// logging sources.
    /// </summary>
    public interface ILogManager
    {
        /// <summary>
        ///     Get's the log for the specified type.
        /// </summary>
        /// <param name="type">Type used for naming the log.</param>
        /// <returns>A new log instance.</returns>
        ILog GetLogger(Type type);

        /// <summary>
        ///     Gets a log with by specifying a key.
        /// </summary>
        /// <param name="key">The key used to find the log.</param>
        ILog GetLogger(string key);

        /// <summary>
        /// Gets the logger for the specified generic.
        /// </summary>
        /// <typeparam name="T">Type used for naming the log.</typeparam>
        /// <returns>A new log instance.</returns>
        ILog GetLogger<T>();
    }
}
