namespace MelsaLor.Exporting.Excel.Model
{
    /// <summary>
    /// Depths of nested report parts: 0 is a top-level part, and second-level parts export nothing
    /// further below them.
    /// </summary>
    public static class SubReportLevel
    {
        public const int FirstLevelReport = 1;
        public const int SecondLeveLReport = 2;
    }
}
