/*
 * Names of the database config file and its connection-string and database-type keys.
 */
namespace MelsaLor.Framework.Constants
{
    public static class DatabaseSettingKey
    {
        public const string ConfigFileName = "izendadb.config";

        public const string ConnectionKey = "ConnectionString";

        public const string DatabaseTypeKey = "DatabaseType";
    }
}
