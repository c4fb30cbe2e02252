/*
 * Runs one queued SQL report job. It registers the report and inbox-status services in the base
 * class's container, resolves them, and moves the inbox item to InProgress and then to completed
 * with an uploaded attachment, or to Failed. The operation id is cleared on both paths, and the
 * temporary report file is deleted whether the run succeeds or fails.
 */
using Microsoft.Practices.Unity;
using Sage.BISQL;
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingSQLRepositories.DTO;
using VelreLor.AccountingSQLRepositories.Repositories.Common;
using VelreLor.AccountingServiceConfiguration;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingSQLRepositories;
using VelreLor.WorkerEngineJobs.Logging;
using VelreLor.WorkerEngineJobs.JobRequestParams;
using VelreLor.WorkerEngineJobs.Common;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using RemotePrintCommonInterface;
using RemotePrintWCFService;
using System;
using System.IO;
using VelreLor.AccountingServices;

namespace VelreLor.WorkerEngineJobs.Jobs
{
    public class GenerateSqlReportJob : BaseJob
    {
        public void GenerateSqlReport(SqlReportGenerationRequestParams request,
            ReportGenerationType generationType)
        {
            // The delegate registers ReportFullService and InboxReportStatusSQLService with their
            // dependency chains; both are guarded, so a container that already has them keeps its
            // registrations.
            RegisterSQLConnectWithDelegates(request,
                () => {
                    ReportServiceConfiguration.ReportFullService(_container);
                    ReportServiceConfiguration.InboxReportStatusSQLService(_container);
                });

            IReportFullService fullService = _container.Resolve<IReportFullService>();
            IInboxReportStatusSQLService inboxReportStatusService = _container.Resolve<IInboxReportStatusSQLService>();

            string reportTempFilePath = null;

            try
            {
                // Set before any work, so a failure after this point, including a failure of this
                // call, takes the catch path and sets the item to Failed.
                inboxReportStatusService.SetInboxItemStatus(request.ReportInboxItemId, InboxItemStatus.InProgress);
                ReplicatedDatabase replicatedDatabase = GetReplicatedDatabaseInfo(request);
                // Reading ReportAttachmentId.Value throws when the id is null, which is reported
                // as a failed run; the path then stays null, so the finally block deletes nothing.
                reportTempFilePath = fullService.GenerateSQLReportDirect(request.ReportAttachmentId.Value,
                                                request.ReportParameters,
                                                request.AppDataTempPath,
                                                request.AppDataPath,
                                                replicatedDatabase.DataFolderPath,
                                                generationType);

                AttachmentDTO reportAttachment = fullService.UploadGeneratedReportAttachment(reportTempFilePath,
                                                                                             request.ReportName,
                                                                                             generationType.ToString());

                // Credentials are released only on this success path, after the upload returns.
                inboxReportStatusService.SetReportInboxItemCompleted(request.ReportInboxItemId, reportAttachment);
                inboxReportStatusService.SetInboxItemOperationId(request.ReportInboxItemId, null);
                ReleaseCredentials(request);
            }
            catch (Exception ex)
            {
                ReportingEventSource.Log.Error("GenerateSqlReportJob", "GenerateSqlReport", "Generate report failed with " + ex.ToString());
                inboxReportStatusService.SetInboxItemStatus(request.ReportInboxItemId, InboxItemStatus.Failed);
                inboxReportStatusService.SetInboxItemOperationId(request.ReportInboxItemId, null); // release lock

                ReportingEventSource.Log.Error("GenerateSqlReportJob", "GenerateSqlReport", "Generate report failure processed. Throwing SageReportException ");
                // The original exception becomes the inner exception, so the cause stays visible
                // behind the ReportSubmitFailed text.
                throw new SageReportException(Strings.ReportSubmitFailed, ex);
            }
            finally
            {
                try
                {
                    // Delete errors are swallowed so they cannot replace the exception from the
                    // catch block or fail a run that has already completed.
                    if (reportTempFilePath != null) File.Delete(reportTempFilePath);
                }
                catch
                {
                }
            }
        }

    }
}
