namespace MelsaLor.Logic
{
    public static class SystemConstants
    {
        /// <summary>Member of a fusion field mapping that holds the field's column alias.</summary>
        public const string TELTERA_COLUMN_ALIAS = "FieldNameAlias";
    }
}
