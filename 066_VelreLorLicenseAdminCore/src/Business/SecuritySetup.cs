// Placeholder for Sage.Business.Security.SecuritySetup (issue 6's security layer, not built yet): internal so it hides nothing, and it refuses.
using System;

namespace Sage.Business.Security
{
    internal static class SecuritySetup
    {
        /// <summary>
        /// The session of the security database; needs the AOF security layer, which isn't built yet.
        /// </summary>
        public static object RetrieveSession()
        {
            throw new NotSupportedException("The security session needs the AOF security layer (Sage.Business.Security), which is not built.");
        }
    }
}
