namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Starts at one, so default(ExportType) is 0, which matches no member.
    /// </summary>
    public enum ExportType
    {
        Csv = 1, // Csv file
        Html = 2, // Html file
        Excel = 3, // Excel file
        Word = 4, // Document file
        Json = 5, // Json file
        Xml = 6, // Xml file
        Pdf = 7, // Pdf file
        Query = 8, // Query
        Definition = 9, // Report definition to xml
        FreeFormText = 10, // Free-form text part, which data exports skip
        // The same types under the names the exporters' metadata uses.
        HTML = Html,
        XML = Xml,
        DEFINITION = Definition,
        // The names the exporting logic uses: a file type it cannot name is Invalid.
        Invalid = 0,
        Doc = Word,
        Xls = Excel,
        ReportQuery = Query,
        ExcelRawData = 11, // Raw data workbook (a zip of them for a dashboard)
        Image = 12, // Image file
        Print = 13 // Printing a report, which asks for the print permission
    }
}
