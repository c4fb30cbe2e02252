/*
 * Plain data holder pairing a server type (Guid and name) with a connection string and a
 * connection Guid.
 */
namespace MelsaLor.Framework.Models
{
    public class DBSetupInfo
    {
        public DBSetupInfo() { }
        public System.Guid ServerTypeId { get; set; }
        public string ServerTypeName { get; set; }
        public string ConnectionString { get; set; }
        public System.Guid ConnectionId { get; set; }
    }
}
