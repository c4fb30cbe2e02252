using System;
using System.Configuration;
using System.IO;
using Microsoft.Practices.Unity;
using RemotePrintCommonInterface;
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingServices.Common;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingSQLRepositories.DTO;

namespace VelreLor.AccountingServices.Services
{
    /// <summary>
    /// Generates a SQL report through the RemotePrint service (the "RemotePrintEndpoint" app setting) and stores the
    /// result as an attachment. Report designs and generated reports are attachments of the global database.
    /// </summary>
    public class ReportFullService : IReportFullService
    {
        private readonly IAttachmentSQLService _attachmentService;

        /// <summary>
        /// Constructor
        /// </summary>
        public ReportFullService(IUnityContainer container)
        {
            _attachmentService = container.Resolve<IAttachmentSQLService>(new ParameterOverride("useGlobalDatabase", true));
        }

        /// <summary>
        /// Writes the report's design attachment under appDataTempPath, has RemotePrint generate the report there as a
        /// PDF or an Excel workbook, and returns the generated file's path. The design file is removed afterwards.
        /// </summary>
        public string GenerateSQLReportDirect(Guid reportAttachmentId, ReportParameterDTO[] reportParameters, string appDataTempPath,
            string appDataPath, string dataFolderPath, ReportGenerationType generationType)
        {
            var design = _attachmentService.DownloadAttachment(reportAttachmentId, false);
            string reportFile = Path.Combine(appDataTempPath, Path.ChangeExtension(Guid.NewGuid().ToString(), "rpt"));
            string outputFile = Path.Combine(appDataTempPath, Path.ChangeExtension(Guid.NewGuid().ToString(), generationType.ToString()));
            File.WriteAllBytes(reportFile, design.Contents);
            try
            {
                var remotePrintEndPoint = ConfigurationManager.AppSettings["RemotePrintEndpoint"];
                ReportService.Call(remotePrintEndPoint, remotePrint =>
                {
                    if (generationType == ReportGenerationType.xlsx)
                        remotePrint.GenerateSQLReportAsExcel(dataFolderPath, reportFile, outputFile, reportParameters);
                    else
                        remotePrint.GenerateSQLReportAsPdf(dataFolderPath, reportFile, outputFile, reportParameters);
                    return true;
                });
            }
            finally
            {
                File.Delete(reportFile);
            }
            return outputFile;
        }

        /// <summary>
        /// Stores the generated file as an attachment named after the report, with the generation type as its extension.
        /// </summary>
        public AttachmentDTO UploadGeneratedReportAttachment(string reportFilePath, string reportName, string generationType)
        {
            var upload = new AttachmentUpload
            {
                FileName = reportName + "." + generationType,
                LocalFileName = reportFilePath,
                MediaType = "attachment/" + generationType,
                Contents = File.ReadAllBytes(reportFilePath)
            };
            return _attachmentService.UploadAttachment(upload);
        }
    }
}
