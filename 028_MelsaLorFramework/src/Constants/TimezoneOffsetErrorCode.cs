/*
 * Error codes for a time zone offset that is out of range or invalid.
 */
namespace MelsaLor.Framework.Constants
{
    public static class TimezoneOffsetErrorCode
    {
        public const string InvalidRange = "TimezoneOffsetInvalidRange";
        public const string InvalidValue = "TimezoneOffsetInvalidValue";
    }
}
