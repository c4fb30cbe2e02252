/*
 * The systemwide section of a Permission: one CanSeeSystemMessages flag with its own TenantAccess,
 * created in the constructor, beside the section's TenantAccess.
 */
namespace MelsaLor.Framework.Models.Permissions.Systemwide
{
    public class CanSeeSystemMessages
    {
        public bool Value { get; set; }
        public int TenantAccess { get; set; }
    }
    public class Systemwide
    {
        public Systemwide()
        {
            CanSeeSystemMessages = new CanSeeSystemMessages();
        }
        public CanSeeSystemMessages CanSeeSystemMessages { get; set; }
        public int TenantAccess { get; set; }
    }
}
