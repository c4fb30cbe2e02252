namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Kinds of a filtered value's threshold parameter.
    /// </summary>
    public static class ReportConstants
    {
        public const int ParameterNameBested = 1;
        public const int ParameterTopBested = 2;
    }
}
