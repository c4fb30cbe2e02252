namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Sections of a report part whose fields are gathered together.
    /// </summary>
    public enum SECTIONS
    {
        PartContent,
        TrendContent,
        ComparisonContent
    }
}
