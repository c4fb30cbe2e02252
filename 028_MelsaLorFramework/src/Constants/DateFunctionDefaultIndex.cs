namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Where DATEADD, DATEDIFF and DATEPART keep their date part (first) and how their other
    /// parameters are stepped through.
    /// </summary>
    public static class DateFunctionDefaultIndex
    {
        public const int Index = 0;
        public const int DefaultDiff = 1;
    }

    /// <summary>
    /// Offset added to a date function parameter's position to give its sub-tree key.
    /// </summary>
    public static class DateFunctionDefaultDiff
    {
        public const int FirstParameterInDateFunction = 0;
    }
}
