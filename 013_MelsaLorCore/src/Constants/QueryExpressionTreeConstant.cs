namespace MelsaLor.Core
{
    /// <summary>
    /// Member names of the total mappings that BuildFusionContextData makes.
    /// </summary>
    internal static class QueryExpressionTreeConstant
    {
        public const string FIELD_NAME_ALIAS = "FieldNameAlias";
        public const string GROUP_FIELD_LEVEL = "GroupFieldNameAlias";
        public const string COLUMN_NAME = "Alias";
    }
}
