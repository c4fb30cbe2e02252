/*
 * Renders a report design to an output path for one entity, using a data folder and login.
 */
namespace RemotePrintWCFService
{
    public interface IReportService
    {
        void GenerateReport(string dataFolder,
            string userId, string password,
            string entityId,
            string reportDesignPath,
            string outputReportPath);
    }
}
