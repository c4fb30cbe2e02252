// Stand-in for Oracle.ManagedDataAccess.Client.OracleConnectionStringBuilder (Oracle managed provider, not served for net48).
using System.Data.Common;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleConnectionStringBuilder : DbConnectionStringBuilder
    {
        public OracleConnectionStringBuilder(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>
        /// These are read-only here, unlike the provider's settable DataSource and UserID.
        /// </summary>
        public string DataSource => Read("Data Source");

        public string UserID => Read("User Id");

        private string Read(string key)
        {
            object value;
            return TryGetValue(key, out value) ? value as string ?? string.Empty : string.Empty;
        }
    }
}
