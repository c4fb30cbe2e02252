namespace MelsaLor.Logic
{
    /// <summary>
    /// Detail codes of the report designer's validation errors.
    /// </summary>
    public enum ReportDesignerErrorType
    {
        FilterSyntax = 1
    }
}
