namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Starts at one, so default(AssignedType) is 0, which matches no named member.
    /// </summary>
    public enum AssignedType
    {
        Everyone = 1,
        Role = 2,
        User = 3,
    }
}
