/*
 * Tenant access: no access, access or indeterminate, numbered 0 to 2.
 */
namespace MelsaLor.Framework.Constants
{
    public enum TenantAccessState
    {
        NoAccess = 0,
        Access = 1,
        Indeterminate = 2
    }
}
