namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Formats and signs that the command generators share.
    /// </summary>
    public static partial class CommonConstants
    {
        public const string FUNCTION_FORMAT = "{0}({1})";
        public const string ROUND_FUNCTION_FORMAT = "{0}({1}, {2})";
        public const string SINGLE_QUOTE = "'";
        public const char SINGLE_QUOTE_CHAR = '\'';
        public const string PARAM_TOKEN_SALT_VALUE = "param";
        public const bool IGNORE_EXCEPTION_IF_COLUMN_NOT_EXIST = true;
        /// <summary>Kinds of a filtered value, as PropertyFilteredValue numbers them.</summary>
        public static class FilterValueType { public const int STATIC_VALUES = 1; public const int SQL = 2; }
        /// <summary>Positions given to the query sources of a data model, for error keys.</summary>
        public static class DataModel { public const int STARTING_MODEL_POSITION = 1; public const int MODEL_POSITION_GAP = 1; }
        /// <summary>Theme used when none is set, and the pattern of theme files.</summary>
        public const string Default = "Default";
        public const string ThemeFilesEx = "*.css";
    }
}
