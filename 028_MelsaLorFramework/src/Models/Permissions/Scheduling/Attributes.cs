/*
 * The scheduling section of a Permission: a scope of two user-kind flags and a limits list of
 * RoleDetail, each with a TenantAccess, plus one for the section. The constructor creates both
 * groups.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Framework.Models.Permissions.Scheduling
{
    public class SchedulingScope
    {
        public bool SystemUsers { get; set; }
        public bool ExternalUsers { get; set; }
        public int TenantAccess { get; set; }
    }
    /// <summary>
    /// The roles whose users may be scheduled for; the list starts empty.
    /// </summary>
    public class SchedulingLimits
    {
        public SchedulingLimits()
        {
            // Callers can add or enumerate roles at once, though a setter may still replace the
            // list with null.
            Value = new List<RoleDetail>();
        }
        public List<RoleDetail> Value { get; set; }
        public int TenantAccess { get; set; }
    }
    public class Scheduling
    {
        public Scheduling()
        {
            SchedulingScope = new SchedulingScope();
            SchedulingLimits = new SchedulingLimits();
        }
        public SchedulingScope SchedulingScope { get; set; }
        public SchedulingLimits SchedulingLimits { get; set; }
        public int TenantAccess { get; set; }
    }
}
