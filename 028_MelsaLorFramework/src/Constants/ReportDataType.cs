namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Data types of an export cell.
    /// </summary>
    public static class ReportDataType
    {
        public const string Text = "text";
    }
}
