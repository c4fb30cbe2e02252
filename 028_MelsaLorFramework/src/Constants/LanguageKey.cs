namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Names shown for built-in items.
    /// </summary>
    public static class LanguageKey
    {
        public const string Uncategorized = "Uncategorized";
    }
}
