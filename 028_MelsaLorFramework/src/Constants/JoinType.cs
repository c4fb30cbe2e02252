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
        public const string INNER = "INNER";
    }
}
