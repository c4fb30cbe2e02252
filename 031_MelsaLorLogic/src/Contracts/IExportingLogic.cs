/*
 * Declares exporting: Export turns a request and ExportType into an ExportResult, subscription
 * export returns a bool, and GetExportStatus checks by file session string.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Logic.Contracts
{
    public interface IExportingLogic
    {
        ExportResult Export(ExportRequest data, ExportType type);
        
        bool ExportSubscription(Subscription subscription);

        ExportResult ExportPerformanceStatisticsTrend();
        bool GetExportStatus(string fileSession);
    }
}
