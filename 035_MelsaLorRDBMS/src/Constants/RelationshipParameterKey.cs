/*
 * Lists the parameter names for querying relationships: a keyword, the connection, and the name
 * and field of both the joining and the foreign query source.
 */
namespace MelsaLor.RDBMS.Constants
{
    public static class RelationshipParameterKey
    {
        public const string Keyword = "Keyword";
        public const string ConnectionName= "ConnectionName";
        public const string JoinQuerySourceName = "JoinQuerySourceName";
        public const string ForeignQuerySourceName = "ForeignQuerySourceName";
        public const string JoinQuerySourceFieldName = "JoinQuerySourceFieldName";
        public const string ForeignQuerySourceFieldName = "ForeignQuerySourceFieldName";
    }
}
