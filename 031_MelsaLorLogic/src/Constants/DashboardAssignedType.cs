using MelsaLor.Framework.Constants;

namespace MelsaLor.Logic
{
    /// <summary>
    /// The assigned types a dashboard access entry falls back on: the default entry applies to
    /// everyone, the specific-state entries to the users or roles holding given rights.
    /// </summary>
    public static class DashboardAssignedType
    {
        public const AssignedType Default = AssignedType.Everyone;
        public const AssignedType SpecificStates = AssignedType.UsersOrRolesWithTheseRights;
    }
}
