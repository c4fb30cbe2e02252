namespace MelsaLor.Framework.Constants
{
    public static class DataType
    {
        #region Constants

        /// <summary>
        /// DateTime data type
        /// </summary>
        public const string DateTime = "Date & Time";

        /// <summary>
        /// A numeric data type.
        /// </summary>
        public const string Numeric = "Numeric";

        /// <summary>
        /// Values are display text with spaces or '&amp;', so matching must use the exact string.
        /// </summary>
        public const string PageNumber = "Page Number";

        public const string Time = "Time";

        #endregion
    }
}
