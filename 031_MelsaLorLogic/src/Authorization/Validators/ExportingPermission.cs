/*
 * Picks the Exporting.ExportingFormat switch that matches an ExportType and demands it through
 * AuthorizationService.RequirePermission. There is no default branch, so an export type without a
 * case here is not checked against any format switch.
 */
using MelsaLor.Framework.Constants;

namespace MelsaLor.Logic.Authorization.Validators
{
    /// <summary>
    /// Export format rights: each format that has a switch under Exporting.ExportingFormat needs
    /// it; the others (HTML, free-form text) need only the export right itself.
    /// </summary>
    public class ExportingPermission
    {
        public static void CheckFormatPermission(ExportType exportType)
        {
            // Example: ExportType.Csv demands only ExportingFormat.Csv; the other format switches
            // play no part.
            switch (exportType)
            {
                case ExportType.Word:
                    AuthorizationService.RequirePermission(p => p.Exporting.ExportingFormat.Word);
                    break;
                case ExportType.Excel:
                    AuthorizationService.RequirePermission(p => p.Exporting.ExportingFormat.Excel);
                    break;
                case ExportType.Pdf:
                    AuthorizationService.RequirePermission(p => p.Exporting.ExportingFormat.Pdf);
                    break;
                case ExportType.Csv:
                    AuthorizationService.RequirePermission(p => p.Exporting.ExportingFormat.Csv);
                    break;
                case ExportType.Xml:
                    AuthorizationService.RequirePermission(p => p.Exporting.ExportingFormat.Xml);
                    break;
                case ExportType.Json:
                    AuthorizationService.RequirePermission(p => p.Exporting.ExportingFormat.Json);
                    break;
                // Query exports are checked against the QueryExecution switch, whose name differs
                // from the export type's.
                case ExportType.Query:
                    AuthorizationService.RequirePermission(p => p.Exporting.ExportingFormat.QueryExecution);
                    break;
                case ExportType.Definition:
                    AuthorizationService.RequirePermission(p => p.Exporting.ExportingFormat.Definition);
                    break;
            }
        }
    }
}
