namespace MelsaLor.Framework.Models.Exporting
{
    /// <summary>
    /// A part definition made in code for export, such as a details grid given as its Grid.
    /// </summary>
    public class ReportPartModelForExport : ExportDefinition
    {
    }
}
