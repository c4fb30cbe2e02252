namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// How an access default or a direct membership grants access: through a role membership
    /// (memberOf), inherited from a role, to a user itself, or as an explicit deny.
    /// </summary>
    public enum GrantType
    {
        memberOf,
        inherited,
        isUser,
        explicitDeny
    }
}
