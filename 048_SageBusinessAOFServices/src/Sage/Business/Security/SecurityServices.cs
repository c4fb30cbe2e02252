using System;

namespace Sage.Business.Security
{
    /// <summary>
    /// Security checks of the current user.
    /// </summary>
    public static class SecurityServices
    {
        /// <summary>
        /// Raises the caller's privileges under the given escalation licence. The licence is
        /// checked against the product's licence keys, and none is installed here, so every
        /// escalation is refused.
        /// </summary>
        public static void InvokePrivilegeEscalationLicense(string licenseId)
        {
            throw new UnauthorizedAccessException("The privilege escalation licence " + licenseId + " is not valid.");
        }

        /// <summary>
        /// Ends an escalation that InvokePrivilegeEscalationLicense granted; with none granted there
        /// is nothing to end.
        /// </summary>
        public static void ExpirePrivilegeEscalationLicense(string licenseId)
        {
        }
    }
}
