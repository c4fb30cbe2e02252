/*
 * Setting-key strings naming the excluded-schema list for each of four database server types; the
 * fields are static but not const.
 */
namespace MelsaLor.Framework.Constants
{
    public class ExcludeSchemaSettingKey
    {
        public static string MSSQLExcludeSchemas = "MSSQL_ExcludeSchema";
        public static string ORACLEExcludeSchemas = "ORACLE_ExcludeSchema";
        public static string PostgreSQLExcludeSchemas = "Postgres_ExcludeSchema";
        public static string RedshiftExcludeSchemas = "Redshift_ExcludeSchema";
    }
}
