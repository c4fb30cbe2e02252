namespace MelsaLor.Framework.Models
{
    /// <summary>
    /// The outcome of verifying a system database connection, and whether that database holds a
    /// valid licence.
    /// </summary>
    public class DBSetUpConnectionStatus : ConnectionStatus
    {
        public bool HasValidLicense { get; set; }
    }
}
