/*
 * Plain holder for the admin user and credential settings behind ICREConnection.
 */
using Dashboard.Core.Interfaces;

namespace Dashboard.Core.DTO
{
    public class CREConnection : ICREConnection
    {
        public string AdminUser { get; set; }

        public string Credentials { get; set; }
    }
}
