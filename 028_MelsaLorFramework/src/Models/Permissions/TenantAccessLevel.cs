using MelsaLor.Framework.Constants;

namespace MelsaLor.Framework.Models.Permissions
{
    /// <summary>
    /// The tenant access values of a permission group under the names the dashboard's permission sets use.
    /// </summary>
    public static class TenantAccessLevel
    {
        /// <summary>A tenant given the group may use it and grant it on (<see cref="TenantAccess.Write"/>).</summary>
        public const int TenantAccessValue_YesAndCanModify = TenantAccess.Write;
    }
}
