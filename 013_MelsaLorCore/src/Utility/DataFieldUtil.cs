using MelsaLor.Framework.Constants;

namespace MelsaLor.Core
{
    /// <summary>
    /// Data-field types and the values that stand in for missing data.
    /// </summary>
    internal static class DataFieldUtil
    {
        public const string DATETIME_DATA_FIELD_TYPE = TelteraDataType.DateTime;
        // What a null text value is shown as once converted.
        public const string TEXT_DATA_EMPTY = "";
    }
}
