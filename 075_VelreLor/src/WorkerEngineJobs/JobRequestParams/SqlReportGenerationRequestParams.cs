/*
 * Carries one report job's inputs to GenerateSqlReportJob: the inbox item to update, the
 * attachment to generate from, the parameters, the paths and the upload name.
 */
using RemotePrintCommonInterface;
using VelreLor.WorkerEngineJobs.Common;
using System;

namespace VelreLor.WorkerEngineJobs.JobRequestParams
{
    public class SqlReportGenerationRequestParams : IJobRequestContext
    {
        public string DatabaseName { get; set; }
        public Guid ReportId;
        public Guid ReportInboxItemId;
        /// <summary>
        /// Nullable, but GenerateSqlReport reads .Value, so a null here fails the job.
        /// </summary>
        public Guid? ReportAttachmentId;
        public ReportParameterDTO[] ReportParameters;
        public string AppDataTempPath;
        public string AppDataPath;
        public string ReportName;
        public string CompanyId;
        public Guid DelayedTaskExecutionCredentialsId { get; set; } = Guid.Empty;
    }
}
