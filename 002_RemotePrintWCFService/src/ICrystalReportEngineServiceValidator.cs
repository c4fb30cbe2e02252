/*
 * Contract for checking the inputs to report generation, parameter lookup and design-file
 * validation.
 */
using RemotePrintCommonInterface;

namespace RemotePrintWCFService
{
    public interface ICrystalReportEngineServiceValidator
    {
        void ValidateGenerateReport(ReportGenerateDTO dto);
        void ValidateGetReportParameters(string designFilePath);
        void ValidateReport(string designFilePath);
    }
}
