namespace MelsaLor.Core
{
    /// <summary>
    /// Member names of the side-total mappings: the grouping field, the side-total field and its side-total column.
    /// </summary>
    internal static class BuilderConstant
    {
        public const string SIDE_TOTAL_FIELD_KEY = "GroupFieldNameAlias";
        public const string OLD_FIELD_KEY = "FieldNameAlias";
        public const string NEW_FIELD_KEY = "Alias";
    }
}
