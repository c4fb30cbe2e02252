/*
 * Operator names as strings with spaces, such as "Not Blank", so they are compared in full rather
 * than by member name.
 */
namespace MelsaLor.Framework.Constants
{
    public static class OperatorType
    {
        public const string Blank = "Blank";
        public const string NotBlank = "Not Blank";
        public const string Null = "Null";
        public const string NotNull = "Not Null";
        public const string InTimePeriod = "In Time Period";
    }
}
