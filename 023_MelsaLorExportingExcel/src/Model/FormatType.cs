namespace MelsaLor.Exporting.Excel.Model
{
    /// <summary>
    /// Number format of a built cell; Undefined leaves the cell's format to its field style.
    /// </summary>
    public enum FormatType
    {
        Undefined = 0
    }
}
