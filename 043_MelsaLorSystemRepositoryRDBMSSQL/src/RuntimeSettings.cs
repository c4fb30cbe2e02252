using System.Transactions;
using MelsaLor.Utility;

namespace MelsaLor.SystemRepository.RDBMS.SQL
{
    /// <summary>
    /// How the SQL Server repository wraps its queries in a transaction scope: read committed,
    /// joining an ambient scope; appSettings "EnableTransactionScope" set to true opens a scope
    /// for every query.
    /// </summary>
    public static class RuntimeSettings
    {
        public static IsolationLevel TransactionIsolationLevel => IsolationLevel.ReadCommitted;

        public static TransactionScopeOption TransactionScopeOption => TransactionScopeOption.Required;

        public static bool EnableTransactionScope
        {
            get
            {
                bool value;
                return bool.TryParse(WebConfigUtil.GetAppSettingEntry("EnableTransactionScope"), out value) && value;
            }
        }
    }
}
