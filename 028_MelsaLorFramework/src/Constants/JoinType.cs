namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Join kinds, stored as strings.
    /// </summary>
    public static class JoinType
    {
        public const string Inner = "Inner";
        public const string Left = "Left";
        public const string Right = "Right";
        public const string Full = "Full";
        public const string Cross = "Cross";
        // Sources read side by side with no join keys of their own.
        public const string SelectOnly = "SelectOnly";
        public const string INNER = "INNER";
    }
}
