namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Single or multiple system mode.
    /// </summary>
    public enum SystemMode
    {
        Multiple = 0,
        Single = 1,

        // The multi-tenant mode under the name the user logic uses.
        Tenant = Multiple
    }

    /// <summary>
    /// Module names used as keys.
    /// </summary>
    public static class SystemModule
    {
        public const string ConnectionString = "ConnectionString";
        public const string DataModel = "DataModel";
    }
}
