using System;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Logic
{
    internal static class AppUtil
    {
        /// <summary>
        /// Runs an internal call that the current user's rights must not narrow, in the admin
        /// context; the caller's identity is restored afterwards.
        /// </summary>
        public static void CallApiWithCorrectScope(Action action)
        {
            PermissionUtil.RunInAdminContext(action);
        }
    }
}
