namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Keys of a report element's properties that hold its styles and formatting rules.
    /// </summary>
    public static class ElementConstants
    {
        public const string Properties = "properties";
        public const string DataCellsID = "dataCells";
        public const string FontSize = "fontSize";
        public const string AltText = StyleConstants.AlternativeText;
        public const string CellColor = StyleConstants.CellColor;
        public const string TextColor = StyleConstants.TextColor;
        public const string SubTotalDataFormatting = "subTotalDataFormatting";
        public const string GrandTotalDataFormatting = "grandTotalDataFormatting";
    }
}
