/*
 * Contract for a report engine that generates reports from a DTO, validates design files and lists
 * their parameters.
 */
using RemotePrintCommonInterface;
using System.Collections.Generic;


namespace RemotePrintWCFService
{
    public interface ICrystalReportEngineService
    {
        void GenerateReport(ReportGenerateDTO dto);
        void ValidateReport(string designFilePath);
        IList<ReportParameterDTO> GetReportParameters(string dataFolder, string designFilePath);
    }
}
