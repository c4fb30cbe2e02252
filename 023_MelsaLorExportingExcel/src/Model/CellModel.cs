namespace MelsaLor.Exporting.Excel.Model
{
    /// <summary>
    /// Style keys a built cell is given by its place in the grid.
    /// </summary>
    public static class CellModel
    {
        public const string StyleIndexSubTotal = ExcelStyle.Subtotal;
    }
}
