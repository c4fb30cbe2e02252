namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// SQL words and signs that the expression tokens look for in their text.
    /// </summary>
    public static class Database
    {
        public static class DatabaseKeyWords
        {
            public const string OpenRightBracket = "(";
            public const string CloseRightBracket = ")";
            // Spaces around it, so a name containing "as" is not taken for the keyword.
            public const string As = " as ";
            public const string Distinct = "distinct";
            public const string When = "when";
            public const string Then = "then";
            public const string Else = "else";
            public const string End = "end";
        }
    }
}
