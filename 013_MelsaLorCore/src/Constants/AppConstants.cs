namespace MelsaLor.Core
{
    /// <summary>
    /// Signs of a calculated-field expression: the quote of a text value, and the separator of a
    /// function's database, category and name.
    /// </summary>
    internal static class AppConstants
    {
        public const char QuoteChar = '\'';
        public const string FuncDataCharSeparator = ".";
    }
}
