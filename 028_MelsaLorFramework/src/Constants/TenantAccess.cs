namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// What a tenant may do with a permission group it is given: only read it, or also grant it on.
    /// </summary>
    public static class TenantAccess
    {
        public const int ReadOnly = 0;
        public const int Write = 1;
    }
}
