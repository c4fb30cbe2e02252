namespace MelsaLor.Utility
{
    /// <summary>
    /// Symbols the utilities split and join text on.
    /// </summary>
    public static class ConstantSymbol
    {
        public const char commaSeparator = ',';
    }
}
