namespace VelreLor.DppApi
{
    /// <summary>
    /// How several required licenses or permissions are combined.
    /// </summary>
    public enum SageAuthorizationOperator
    {
        /// <summary>
        /// Values start at 1, so an unset property (0) matches neither member.
        /// </summary>
        AND = 1,
        OR = 2,
    }
}
