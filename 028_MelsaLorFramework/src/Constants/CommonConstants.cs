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
    }
}
