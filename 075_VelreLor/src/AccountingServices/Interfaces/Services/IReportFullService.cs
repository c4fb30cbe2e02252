using System;
using RemotePrintCommonInterface;
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingSQLRepositories.DTO;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Generates a SQL report through the RemotePrint service and stores the result as an attachment.
    /// </summary>
    public interface IReportFullService
    {
        string GenerateSQLReportDirect(Guid reportAttachmentId, ReportParameterDTO[] reportParameters, string appDataTempPath,
            string appDataPath, string dataFolderPath, ReportGenerationType generationType);

        AttachmentDTO UploadGeneratedReportAttachment(string reportFilePath, string reportName, string generationType);
    }
}
