// Stand-in for Oracle.ManagedDataAccess.Client.OracleException (Oracle managed provider, not served for net48).
using System.Data.Common;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleException : DbException
    {
        public OracleException(int number, string message) : base(message)
        {
            Number = number;
        }

        // The Oracle error number, e.g. 12154 for an unknown service name.
        public int Number { get; }
    }
}
