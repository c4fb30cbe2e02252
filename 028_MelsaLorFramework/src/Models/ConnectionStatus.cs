using MelsaLor.Framework.Constants;

namespace MelsaLor.Framework.Models
{
    /// <summary>
    /// The outcome of testing a connection string: its status and the error met, if any.
    /// </summary>
    public class ConnectionStatus
    {
        public ConnectDBStatus Status { get; set; }

        public string ConnectionString { get; set; }

        public string ErrorMessage { get; set; }
    }
}
