namespace MelsaLor.Framework.Models
{
    /// <summary>
    /// The kind of a data format: one for values in data, or one the UI offers.
    /// </summary>
    public enum FormatType
    {
        DataFormat = 0,
        UIFormat = 1,
        // Formats that validate values, and percentage formats; filters offer neither.
        VALIDATE = 2,
        PER = 3
    }
}
