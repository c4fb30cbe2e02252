/*
 * Extends an operation result with the saved report's key and its definition.
 */
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models;
namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class ReportSavingResult : OperationResult
    {
        public ReportKey ReportKey { get; set; }

        public ReportDefinition Report { get; set; }
    }
}
