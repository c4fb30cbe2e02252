/*
 * The system-configuration section of a Permission: one ScheduledInstances flag with its own
 * TenantAccess, created by the constructor, beside a section-wide TenantAccess.
 */
namespace MelsaLor.Framework.Models.Permissions.SystemConfiguration
{
    public class ScheduledInstances
    {
        public bool Value { get; set; }
        public int TenantAccess { get; set; }
    }
    public class SystemConfiguration
    {
        public SystemConfiguration()
        {
            ScheduledInstances = new ScheduledInstances();
        }
        public ScheduledInstances ScheduledInstances { get; set; }
        public int TenantAccess { get; set; }
    }
}
