namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// The stored values that stand for the current user's context, as the context variables
    /// persist them.
    /// </summary>
    public static class ContextVariableType
    {
        public const string CurrentUser = "<Current User>";
        public const string CurrentUserRole = "<Role>";
        public const string CurrentUserTenant = "<Tenant>";
    }
}
