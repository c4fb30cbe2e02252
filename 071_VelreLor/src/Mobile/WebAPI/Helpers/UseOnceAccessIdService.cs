using System;

namespace VelreLor.Mobile.WebAPI.Helpers
{
    /// <summary>
    /// Hands out use-once access IDs for files.
    /// </summary>
    internal static class UseOnceAccessIdService
    {
        /// <summary>
        /// Creates a use-once access ID for the file and returns the ID.
        /// </summary>
        public static string AddFileIdForUseOnceAccessId(Guid fileId)
        {
            return new UseOnceAccessId(fileId).AccessId;
        }
    }
}
