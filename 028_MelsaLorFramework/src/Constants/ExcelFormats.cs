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
        Boolean = 3,

        // Cell formats the export helpers pick from a field's data type and number pattern.
        String = Text,
        StringFormat = Text,
        Number = CustomNumber,
        Numeric = CustomNumber,
        Time = CustomDateTime,
        DateTimeExcelFormat = CustomDateTime,
        Decimal = 4,
        DecimalExcelFormat = 5,
        Money = 6,
        NumberNoDecimal = 7,
        NumberSingleDecimalPoint = 8,
        NumberTwoDecimalPoints = 9,
        NumberThreeDecimalPoints = 10,
        PercentageNoDecimal = 11,
        PercentageSingleDecimalPoint = 12
    }
}
