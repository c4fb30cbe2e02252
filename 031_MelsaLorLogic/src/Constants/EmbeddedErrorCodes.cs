namespace MelsaLor.Logic
{
    /// <summary>
    /// Detail codes of the errors of an embedded report reference.
    /// </summary>
    public static class EmbeddedErrorCodes
    {
        public const int EmbeddedReportNameError = 1;
        public const int EmbeddedReportPartNameError = 2;
        public const int EmbeddedReportPartNotFound = 3;
    }
}
