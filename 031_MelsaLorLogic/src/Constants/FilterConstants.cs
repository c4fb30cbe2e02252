using MelsaLor.Framework.Constants;

namespace MelsaLor.Logic
{
    /// <summary>
    /// Separators of the values in a multi-value filter: as stored, and as a URL-encoded request carries them.
    /// </summary>
    public static class FilterConstants
    {
        public const string SeparatorActual = TelteraKey.ValueSeparator;
        public const string SeparatorEncoded = ";%23";
    }
}
