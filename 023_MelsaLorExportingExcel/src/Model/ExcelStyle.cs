namespace MelsaLor.Exporting.Excel.Model
{
    /// <summary>
    /// Cell style keys of the grid builders: the alternating data row and the subtotal row.
    /// </summary>
    public static class ExcelStyle
    {
        public const string Odd = "Odd";
        public const string Subtotal = "Subtotal";
    }
}
