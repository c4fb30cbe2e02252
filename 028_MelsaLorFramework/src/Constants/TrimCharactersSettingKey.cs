/*
 * Setting keys for trim characters, one per database engine, each made of the TrimCharacters
 * prefix and an engine name; the fields are static but not const.
 */
namespace MelsaLor.Framework.Constants
{
    public class TrimCharactersSettingKey
    {
        public static string MSSQLTrimCharacters = "TrimCharacters.MSSQL";
        public static string MYSQLTrimCharacters = "TrimCharacters.MYSQL";
        public static string ORACLETrimCharacters = "TrimCharacters.Oracle";
        public static string PostgreTrimCharacters = "TrimCharacters.PostgreSQL";
        public static string RedshiftTrimCharacters = "TrimCharacters.RedShift";
    }
}
