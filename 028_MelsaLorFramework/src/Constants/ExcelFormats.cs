namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Excel formats are for indexing the excel format cell.
    /// </summary>
    public enum ExcelFormats
    {
        /// <summary>
        /// A text format cell.
        /// </summary>
        Text = 0,

        /// <summary>
        /// A number format cell.
        /// </summary>
        CustomNumber = 1,

        /// <summary>
        /// A date time format cell.
        /// </summary>
        CustomDateTime = 2,

        /// <summary>
        /// A boolean format cell.
        /// </summary>
        Boolean = 3
    }
}
