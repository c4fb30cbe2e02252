using MelsaLor.Utility;

namespace MelsaLor.SystemRepository.RDBMS.SQL
{
    /// <summary>
    /// Whether the SQL Server repository wraps its queries in a transaction scope: appSettings
    /// "EnableTransactionScope" set to true opens a scope for every query.
    /// </summary>
    public static class RuntimeSettings
    {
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
