namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Formats of a report filter's logic string: NewFormat writes one position and a trailing
    /// separator (cut from the last one); MergeFormat joins existing logic with added positions.
    /// </summary>
    public static class ReportFilterFieldLogic
    {
        public const string NewFormat = "{0} ";
        public const string MergeFormat = "({0}) ({1})";
    }
}
