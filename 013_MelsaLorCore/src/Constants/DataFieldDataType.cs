using MelsaLor.Framework.Constants;

namespace MelsaLor.Core
{
    /// <summary>
    /// Data types of report fields that hold binary content.
    /// </summary>
    internal static class DataFieldDataType
    {
        public const string BYTE_ARRAY = TelteraDataType.BINARY;
        public const string IMAGE = TelteraDataType.ImageType;
    }
}
