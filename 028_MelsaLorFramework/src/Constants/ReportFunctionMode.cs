namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Where a report function is applied.
    /// </summary>
    public enum ReportFunctionMode
    {
        /// <summary>The field-property list, with user-defined field functions (GetFunctions).</summary>
        None = FieldProperty,

        FieldProperty = 0,
        SubTotal = 1,
        GrandTotal = 2
    }
}
