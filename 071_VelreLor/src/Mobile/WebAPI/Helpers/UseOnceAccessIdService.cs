using System;
using System.Collections.Concurrent;

namespace VelreLor.Mobile.WebAPI.Helpers
{
    /// <summary>
    /// Holds the use-once access IDs handed out for files, keyed by access ID.
    /// </summary>
    internal static class UseOnceAccessIdService
    {
        private static readonly ConcurrentDictionary<string, UseOnceAccessId> AccessIds = new ConcurrentDictionary<string, UseOnceAccessId>();

        /// <summary>
        /// Creates a use-once access ID for the file, keeps it, and returns the ID.
        /// </summary>
        public static string AddFileIdForUseOnceAccessId(Guid fileId)
        {
            var accessId = new UseOnceAccessId(fileId);
            AccessIds[accessId.AccessId] = accessId;
            return accessId.AccessId;
        }
    }
}
