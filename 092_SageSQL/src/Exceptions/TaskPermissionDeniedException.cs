using System;

namespace Sage.SQL.Exceptions
{
    /// <summary>
    /// Thrown when a T-SQL login is being used in a Synchronization Task that requires a Windows login
    /// </summary>
    public class TaskPermissionDeniedException : Exception
    {
        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="message">The message</param>
        public TaskPermissionDeniedException(string message) : base(message) { }
    }
}
