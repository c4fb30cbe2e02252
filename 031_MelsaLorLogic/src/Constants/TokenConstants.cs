namespace MelsaLor.Logic
{
    /// <summary>
    /// Names of the expression tokens that turn a value into a date, a date-time or a time.
    /// </summary>
    public static class TokenConstants
    {
        public const string DateWithDateCommand = "DATE";
        public const string DateWithDateTimeCommand = "DATETIME";
        public const string DateWithTimeCommand = "TIME";
    }
}
