/*
 * Data type names as strings, where most values equal the member name without its Type suffix,
 * except DatetimeType ("Datetime") and XMLType and JSONType (upper case).
 */
namespace MelsaLor.Framework.Constants
{
    public static class TelteraDataType
    {
        public const string NumericType = "Numeric";
        public const string DatetimeType = "Datetime";
        public const string TextType = "Text";
        public const string ImageType = "Image";
        public const string BooleanType = "Boolean";
        public const string MoneyType = "Money";
        public const string LobType = "Lob";
        public const string DateType = "Date";
        public const string TimeType = "Time";
        public const string XMLType = "XML";
        public const string JSONType = "JSON";

        // The data types that comparison operators are registered for.
        public const string NUMERIC = NumericType;
        /// <summary>
        /// NUMERIC, DateTime and String reuse the Numeric, Datetime and Text values, so they are
        /// equal strings; BINARY is the only value here of its own.
        /// </summary>
        public const string BINARY = "Binary";
        public const string DateTime = DatetimeType;
        public const string String = TextType;
    }
}
