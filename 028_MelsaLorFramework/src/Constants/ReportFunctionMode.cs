namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Where a report function is applied.
    /// </summary>
    public enum ReportFunctionMode
    {
        FieldProperty = 0,
        SubTotal = 1,
        GrandTotal = 2
    }
}
