/*
 * Database kinds keyed by fixed upper-case GUID strings; an ordinal comparison with the same GUID
 * written in lower case does not match.
 */
namespace MelsaLor.Framework.Constants
{
    public static class SupportedDatabase
    {
        public const string SQL = "572BD576-8C92-4901-AB2A-B16E38144813";
        public const string MySQL = "3D4916D1-5A41-4B94-874F-5BEDACB89656";
        public const string Postgre = "F2638ED5-70E5-47DA-A052-4DA0C1888FCF";
        public const string Oracle = "93942448-C715-4F98-85E2-9292ED7CA4BC";
        public const string Redshift = "BCC6C630-1A0F-4457-9133-E603EC0BF157";
    }
}
