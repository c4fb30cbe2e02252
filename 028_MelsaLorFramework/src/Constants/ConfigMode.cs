namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Whether a connection is shared by the tenants or dedicated to one.
    /// </summary>
    public enum ConfigMode
    {
        Share,
        Dedicated
    }
}
