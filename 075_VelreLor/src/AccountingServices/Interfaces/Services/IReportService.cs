using System.Collections.Generic;
using RemotePrintCommonInterface;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Reports that the RemotePrint service builds from a Crystal design: an entity's PDF, a design's
    /// parameters and whether a design loads.
    /// </summary>
    public interface IReportService
    {
        void GenerateReport(EntityReferenceDTO dto, string reportDesignPath, string outputReportPath, string remotePrintEndPoint,
            string dataFolder, string userId, string password);

        IList<ReportParameterDTO> GetParameterList(string dataFolder, string reportFile, string remotePrintEndPoint);

        bool ValidateReport(string reportFile, string remotePrintEndPoint);
    }
}
