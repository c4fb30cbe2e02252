/*
 * Column names for query-source field data, and field kinds; Basic is an alias of Field (0).
 */
namespace MelsaLor.Framework.Constants
{
    public static class QuerySourceFieldColumnName
    {
        public const string Position = "Position";
        public const string QuerySourceFieldName = "QuerySourceFieldName";
    }

    public enum QuerySourceFieldType
    {
        Field = 0,
        Parameter = 1,
        Star = 2,
        Basic = Field
    }
}
