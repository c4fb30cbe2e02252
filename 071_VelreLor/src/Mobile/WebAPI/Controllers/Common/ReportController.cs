using System;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using Microsoft.Practices.Unity;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Models.Common;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using System.IO;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Common;
using VelreLor.AccountingSQLRepositories.DTO;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.ApplicationSettings.Interfaces;
using Sage.Business.Security;
using VelreLor.Mobile.Thumbnail;
using VelreLor.Mobile.WebAPI.Logging;
using VelreLor.WorkerEngineJobs.Jobs;
using VelreLor.WorkerEngineJobs.JobRequestParams;
using System.Web.Hosting;
using Sage.PersistentStorage.Interfaces;
using VelreLor.Mobile.WebAPI.Helpers;
using Swashbuckle.Swagger.Annotations;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Sage.GeneratedORM.Common;
using RemotePrintCommonInterface;
using SageReportException = RemotePrintWCFService.SageReportException;
using VelreLor.AccountingServiceConfiguration;
using System.Configuration;

namespace VelreLor.Mobile.WebAPI.Controllers.Common
{
    /// <summary>
    /// Used for operations related with reports
    /// </summary>
    [RoutePrefix("api/report")]
    public class ReportController : BaseApiController
    {
        /// <summary>
        /// This method will produce the default pdf report by using entity table ane id which are passed 
        /// </summary>
        /// <param name="dto">Data transfer object of <see cref="EntityReferenceDTO"/> </param>
        /// <returns>Returns system generated default pdf</returns>
        [HttpPost]
        [Route("generatedefaultreportbyentity")]
        [ResponseType(typeof(string))]
        [CLSCompliant(false)]
        [SageLicense("MR", "MP",
            Operator = VelreLor.Mobile.WebAPI.Models.Enum.SageAuthorizationOperator.OR)]
        [SagePermission]
        [APIGroup("Common - Reporting")]
        public IHttpActionResult GenerateDefaultReportByEntity(EntityReferenceDTO dto)
        {
            // Rejects a null dto or an empty table or id before any connection is registered.
            ValidateEntityReferenceDTO(dto);
            this.RegisterServer(this._container);
            this.RegisterPervasiveConnect(this.HttpRequestContext);

            var pervasiveConnectionProperties = _container.Resolve<IPervasiveConnect>().dataFolder;
            SecurityState securityState = new SecurityState();
            string currentUser = securityState.CurrentLoggedInUser();
            string currentUserToken = securityState.CurrentLoggedInUserToken();

            this.RegisterSQLService(this.HttpRequestContext);
            this.RegisterMainService(this.HttpRequestContext);

            // The SQL used for the report is chosen by entity table from the PJ application
            // settings.
            string sqlString = this.ResolvePJApplicationSettingsSQLService().GetReportPathSettingsByEntity(dto.EntityTable);

            var reportService = this.ResolveMainService();

            // A Guid file name keeps concurrent requests from overwriting each other's PDF in
            // App_Data.
            string newFileName = string.Format(CultureInfo.InvariantCulture, "{0}\\{1}.pdf",
                System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data"), Guid.NewGuid());
            var remotePrintEndPoint = System.Configuration.ConfigurationManager.AppSettings["RemotePrintEndpoint"];
            reportService.GenerateReport(dto, sqlString, newFileName, remotePrintEndPoint, pervasiveConnectionProperties, currentUser, currentUserToken);

            // The generated PDF becomes an attachment on the entity, and the new attachment id is
            // what the caller receives.
            var attachmentId = this.LoadPervasiveReportAsAttachment(dto, newFileName);

            return this.Ok(Convert.ToString(attachmentId, CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Generates a SQL Report. This does not return pdf or export of report, It just creates a record in inbox which
        /// then generate the report using Worker Engine
        /// </summary>
        /// <param name="reportId">Report id of report</param>
        /// <param name="companyId">Company Id (passed from web client) </param>
        /// <param name="parms">Report Parameter Array </param>
        /// <param name="reportGenerationType"></param>
        /// <returns>Report Operation Id </returns>
        [HttpPost]
        [Route("generatesqlreport")]
        [ResponseType(typeof(string))]
        [SageLicense("MR")]
        [SagePermission("MI > Reports")]
        [APIGroup("Common - Reporting")]
        [CLSCompliant(false)]
        public IHttpActionResult GenerateSQLReport(Guid reportId, string companyId,
            ReportParameterDTO[] parms, VelreLor.AccountingCore.DTO.Enum.ReportGenerationType reportGenerationType)
        {
            this.RegisterServer(this._container);
            this.RegisterRolesProviderSQLService(this.HttpRequestContext);
            // The report SQL service must be registered before the permission helper resolves it
            // from the container.
            ReportServiceConfiguration.ReportSQLService(_container);
            //Does the user have permission (specific role or admin) to run the report? 
            ReportPermissionHelper.CheckReportPermission(_container, reportId);

            return this.QueueSqlReportGeneration(reportId, companyId, parms, reportGenerationType);
        }
        /// <summary>
        /// Gets the report parameter list for the report specified
        /// </summary>
        /// <param name="reportId">reportId</param>
        /// <returns>list of parameters</returns>
        [HttpPost]
        [Route("getparameterlist")]
        [ResponseType(typeof(ICollection<ReportParameterDTO>))]
        [SageLicense("MR")]
        [SagePermission("MI > Reports")]
        [APIGroup("Common - Reporting")]
        public IHttpActionResult GetParameterList(Guid reportId)
        {
            this.ValidateContext(HttpRequestContext);
            this.RegisterServer(this._container);
            RegisterHybridConnectAndDelegateService(HttpRequestContext, () =>
            {
                ServiceConfiguration.RolesProviderService(_container);
                ReportServiceConfiguration.ReportSQLService(_container);
                ReportServiceConfiguration.AttachmentSQLService(_container, true);
                ReportServiceConfiguration.ReportService(_container);
            });

            //Does the user have permission (specific role or admin) to run the report?
            ReportPermissionHelper.CheckReportPermission(_container, reportId);

            // A report with no attachment has no Crystal file to read parameters from, so an empty
            // list is returned instead of an error.
            var report = ResolveMainSQLService().GetById(reportId);
            if (!report.AttachmentId.HasValue)
            {
                //No file found, we're done
                return Ok(new List<RemotePrintCommonInterface.ReportParameterDTO>());
            }

            //Download report file
            var attachment = ResolveAtttachmentSQLService().DownloadAttachment(report.AttachmentId.Value, false);

            //Save report to file
            string reportFile = Path.Combine(HostingEnvironment.MapPath("~/App_Data/temp"), Path.ChangeExtension(Guid.NewGuid().ToString(), "rpt"));
            // The report bytes are written to a uniquely named .rpt under App_Data/temp, because
            // the remote print service reads parameters from a file path.
            using (var fileStream = File.Create(reportFile)) fileStream.Write(attachment.Contents, 0, attachment.Contents.Length);

            var remotePrintEndPoint = System.Configuration.ConfigurationManager.AppSettings["RemotePrintEndpoint"];

            IReportService reportService = this.ResolveMainService();
            Sage.BISQL.ReplicatedDatabase dbInfo = GetReplicatedDatabaseInfo(HttpRequestContext);

            var parameters = reportService.GetParameterList(dbInfo.DataFolderPath, reportFile, remotePrintEndPoint);

            // Deletion failures are ignored so a locked or missing temp file does not fail an
            // otherwise successful request.
            try
            {
                File.Delete(reportFile); //Clean up file
            }
            catch { }

            return this.Ok(parameters);
        }
        /// <summary>
        /// This method saves the report and perform necessary validation in the given 
        /// <see cref="ReportDefinition"/>
        /// </summary>
        /// <param name="reportDefinition">The <see cref="ReportDefinition"/> which contains report</param>
        /// <returns>Returns the report definition that was just saved</returns>
        [HttpPost]
        [Route("save")]
        [ResponseType(typeof(ReportDefinition))]
        [SageLicense("MR")]
        [SagePermission("MI > Report Manager")]
        [SwaggerResponse(HttpStatusCode.BadRequest, Description = "The request validation has failed", Type = typeof(string))]
        [APIGroup("Common - Reporting")]
        public IHttpActionResult Save(ReportDefinition reportDefinition)
        {
            this.ValidateContext(HttpRequestContext);
            this.RegisterServer(this._container);
            this.RegisterMainService(this.HttpRequestContext);
            this.RegisterSQLService(this.HttpRequestContext);

            // A definition without an attachment id asks for the attachment with an empty Guid.
            var attachment = ResolveAtttachmentSQLService().DownloadAttachment(reportDefinition.AttachmentId.GetValueOrDefault(), false).Contents;

            //Save report to file
            string reportFile = Path.Combine(HostingEnvironment.MapPath("~/App_Data/temp"), Path.ChangeExtension(Guid.NewGuid().ToString(), "rpt"));
            using (var fileStream = File.Create(reportFile)) fileStream.Write(attachment, 0, attachment.Length);

            var remotePrintEndPoint = System.Configuration.ConfigurationManager.AppSettings["RemotePrintEndpoint"];

            IReportService reportService = this.ResolveMainService();
            try
            {
                // The Crystal file is validated before the definition is saved, so a definition
                // whose design cannot load is never stored.
                if (!reportService.ValidateReport(reportFile, remotePrintEndPoint))
                {
                    // the attachment id is already saved into the report definition by this time
                    List<string> errors = new List<string>();
                    errors.Add(string.Format(CultureInfo.CurrentCulture, VelreLor.AccountingServices.Properties.ValidationMessages.CantLoadCrystalDesignForThisReport, reportDefinition.Name));
                    throw new ValidationException(string.Empty, string.Empty, errors);
                }
                // Save is reached only after validation passes. The finally block removes the temp
                // file whether validation throws or the save succeeds.
                ReportDefinition returnReportDefinition = this.ResolveMainSQLService().Save(reportDefinition);

                return this.Ok(returnReportDefinition);
            }
            finally
            {
                try
                {
                    //Clean up file
                    File.Delete(reportFile);
                }
                catch { }
            }
        }

        /// <summary>
        /// This method Deletes a report
        /// </summary>
        /// <param name="dto">The <see cref="ReportDeleteDTO"/> data transfer object</param>
        /// <returns>ok result</returns>
        [HttpPost]
        [Route("delete")]
        [ResponseType(typeof(IHttpActionResult))]
        [SageLicense("MR")]
        [SagePermission("MI > Report Manager")]
        [APIGroup("Common - Reporting")]
        public IHttpActionResult Delete(ReportDeleteDTO dto)
        {
            this.ValidateContext(HttpRequestContext);
            this.RegisterServer(this._container);
            this.RegisterSQLConnectWithDelegates(this.HttpRequestContext, () =>
            {
                ReportServiceConfiguration.ReportSQLService(_container);
            });

            this.ResolveMainSQLService().Delete(dto);

            return Ok();
        }
        /// <summary>
        /// This method retrieves the list of report for given filters from <see cref="ReportListDTO"/>
        /// </summary>
        /// <param name="dto">The <see cref="ReportListDTO"/> data transfer object</param>
        /// <returns>returns list of reports through EnhancedList</returns>
        [HttpPost]
        [Route("getreportlist")]
        [ResponseType(typeof(Report_List.EnhancedList))]
        [SageLicense("MR")]
        [SagePermission("MI > Reports")]
        [APIGroup("Common - Reporting")]
        public IHttpActionResult GetReportList(ReportListDTO dto)
        {
            this.ValidateContext(HttpRequestContext);
            this.RegisterServer(_container);
            //You register 2 connections to different databases.  The unit of work will work on the normal one, but you can use explicit connections on the sql repository level.
            RegisterHybridConnectAndDelegateService(HttpRequestContext, () =>
            {
                ReportServiceConfiguration.ReportSQLService(_container);
                ServiceConfiguration.RolesProviderService(_container);
            });
            var reports = _container.Resolve<IReportSQLService>().GetReportList(dto);
            // Report administrators see the full list; everyone else gets only the reports they
            // have access to.
            if (ReportPermissionHelper.HasReportAdminPermission(_container))
                return Ok(reports);

            //Remove unauthorized reports
            reports.RemoveAll(c => !ReportPermissionHelper.HasReportAccess(_container, c._Id));
            return Ok(reports);
        }
        /// <summary>
        /// This method retrieves the report by matching the given id from <see cref="ReportDefinition"/>
        /// </summary>
        /// <param name="id">Id of <see cref="ReportDefinition"/> </param>
        /// <returns>Returns the report for the given id</returns>
        [HttpGet]
        [Route("getbyid")]
        [ResponseType(typeof(ReportDefinition))]
        [SageLicense("MR")]
        [SagePermission("MI > Reports")]
        [APIGroup("Common - Reporting")]
        public IHttpActionResult GetReportById(Guid id)
        {
            this.ValidateContext(HttpRequestContext);
            this.RegisterServer(this._container);
            this.RegisterSQLService(this.HttpRequestContext);
            ReportPermissionHelper.CheckReportPermission(_container, id);
            ReportDefinition reportDefinition = this._container.Resolve<IReportSQLService>().GetById(id);

            return Ok(reportDefinition);
        }
        /// <summary>
        /// This method will save the favourite report against a user as list of <see cref="UserFavoriteReportDTO"/>
        /// </summary>
        /// <param name="dto">A list of <see cref="UserFavoriteReportDTO"/> as input</param>
        /// <returns>returns the user favourite report that was saved from the method</returns>
        [HttpPost]
        [Route("userfavorite/save")]
        [ResponseType(typeof(UserFavoriteReportDTO))]
        [SageLicense("MR")]
        [SagePermission("MI > Reports")]
        [APIGroup("Common - Reporting")]
        public IHttpActionResult SaveFavorite(UserFavoriteReportDTO dto)
        {
            if (dto == null)
            {
                throw new ValidationException("User Favorite report object is null");
            }
            // The roles provider is registered first so the permission check below can resolve it.
            this.RegisterRolesProviderSQLService(this.HttpRequestContext);
            this.ValidateContext(HttpRequestContext);
            this.RegisterServer(this._container);
            this.RegisterSQLService(this.HttpRequestContext);

            // ReportId is read with .Value, so a favourite without a report id throws before the
            // permission check.
            ReportPermissionHelper.CheckReportPermission(_container, dto.ReportId.Value);

            this._container.Resolve<IUserFavoriteReportSQLService>().Save(dto);

            return Ok(dto);
        }

        /// <summary>
        /// Saves the Pervasive report as an attachment, and returns the attachment id
        /// </summary>
        /// <param name="dto">Parameter from the front end</param>
        /// <param name="reportFileName">Full path to the report file</param>
        /// <returns>New Attachment Id</returns>
        private Guid LoadPervasiveReportAsAttachment(EntityReferenceDTO dto, string reportFileName)
        {
            // The PDF is stored in the company database rather than the global one, unlike the
            // default used by the other attachment lookups in this controller.
            IAttachmentSQLService attachmentService = this.ResolveAtttachmentSQLService(useGlobalDatabase: false);

            // Once again get the name of matching attachments to avoid a collision
            AttachmentListCriteriaDTO listCriteria;
            string preliminaryName;
            GetPreliminaryName(dto, out listCriteria, out preliminaryName);

            var attachmentList = attachmentService.GetList(listCriteria);
            string newName = GetNextFileName(attachmentList, preliminaryName);

            // Try to save File and match up the id for update
            AttachmentUpload attachment = new AttachmentUpload();
            attachment.MediaType = "attachment/pdf";
            attachment.FileName = newName + ".pdf";
            attachment.LocalFileName = reportFileName;

            attachment.Contents = File.ReadAllBytes(reportFileName);
            var thumbnailmaker = new ThumbnailMaker();
            // The thumbnail is produced from the PDF bytes at 408 by 306 and stored with the
            // attachment.
            attachment.Thumbnail = thumbnailmaker.ImageToPngThumbnail(attachment.Contents, "pdf", 408, 306);

            //Add the attachment
            var attachmentDTO = attachmentService.UploadAttachment(attachment);
            // The temporary PDF is removed only after a successful upload. If the upload throws,
            // the file stays in App_Data.
            File.Delete(reportFileName);
            return attachmentDTO.Id;
        }

        private void GetPreliminaryName(EntityReferenceDTO dto, out AttachmentListCriteriaDTO listCriteria, out string preliminaryName)
        {
            // Take is int.MaxValue so every attachment on the row is listed and the collision
            // count in GetNextFileName sees all of them.
            listCriteria = new AttachmentListCriteriaDTO()
            {
                Skip = 0,
                Take = int.MaxValue
            };

            preliminaryName = String.Empty;
            // Only "DFR" and "RFI" are handled. Any other table leaves the name empty and the
            // criteria without a row or table.
            switch (dto.EntityTable)
            {
                case "DFR":
                    var entity = ResolvePJFRFieldReportFullService().Get(System.Convert.ToDouble(dto.EntityId, System.Globalization.CultureInfo.InvariantCulture));
                    preliminaryName = String.Format(CultureInfo.InvariantCulture, "Field Report {0} {1}", entity.FieldReport.Number, entity.FieldReport.Description);
                    listCriteria.RowId = entity.FieldReport.Row_ID;
                    listCriteria.Table = Sage.ALLAREL.dbo.TableEnumeration.PJDFR;
                    break;
                case "RFI":
                    var rfiFullEntity = ResolvePJRFIFullService().GetFullRFIEntity(System.Convert.ToDouble(dto.EntityId, System.Globalization.CultureInfo.InvariantCulture));
                    preliminaryName = String.Format(CultureInfo.InvariantCulture, "{0} {1}", rfiFullEntity.PJRFI.Number, rfiFullEntity.PJRFI.Subject);
                    listCriteria.RowId = rfiFullEntity.PJRFI.Row_ID;
                    listCriteria.Table = Sage.ALLAREL.dbo.TableEnumeration.PJRFI;
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// This method builds and queues up asynchronous job for generating sql report.
        /// 
        /// Following operations are performed
        /// 
        /// -Verify request context
        /// -Register connections required
        /// -Resolve dependencies
        /// -Get report definition
        /// -Create report inbox item with Queued item status
        /// -Create credentials for job and request params
        /// -Queue the job to execute
        /// -Set inboxitem's job operationid and set status to executing otherwise set status to failed for any exceptions that occur
        /// </summary>
        /// <param name="reportId"></param>
        /// <param name="companyId"></param>
        /// <param name="parms"></param>
        /// <param name="reportGenerationType"></param>
        /// <returns></returns>
        private IHttpActionResult QueueSqlReportGeneration(Guid reportId, string companyId, ReportParameterDTO[] parms,
            VelreLor.AccountingCore.DTO.Enum.ReportGenerationType reportGenerationType)
        {
            // Registrations run inside the SQL connect delegate so these services bind to the
            // request's database.
            this.ValidateContext(HttpRequestContext);
            RegisterSQLConnectWithDelegates(HttpRequestContext,
            () =>
            {
                ReportServiceConfiguration.DelayedExecutionTaskCredentialManager(_container);
                ReportServiceConfiguration.ReportSQLService(_container);
                ReportServiceConfiguration.InboxReportStatusSQLService(_container);
            });

            var reportService = this._container.Resolve<IReportSQLService>();
            var reportInboxService = this._container.Resolve<IInboxReportStatusSQLService>();
            var delayedTaskCredentialManager = this._container.Resolve<IDelayedExecutionTaskCredentialManager>();
            var server = this._container.Resolve<IServer>();
            ReportDefinition report = reportService.GetById(reportId);
            // The inbox item is created as Queued before anything can fail, so the catch block
            // below always has an item to mark Failed.
            Guid inboxItemId = reportInboxService.CreateReportInboxItemWithInitialStatus(report, companyId, VelreLor.AccountingCore.DTO.Enum.InboxItemStatus.Queued);
            try
            {
                //save the source of report request to be later used for attachments
                VelreLor.AccountingCore.DTO.Enum.ReportGenerationType requestType = reportGenerationType;

                // A credential set is created for the worker job, because the job runs later
                // outside this request. A null id is treated as a failure and routed to the catch.
                var delayedTaskCredentialId = delayedTaskCredentialManager.CreateCredentials("SqlReportGeneration", String.Format("Generating a SQL Report as a {0}", requestType), false);
                if (!delayedTaskCredentialId.HasValue)
                    throw new Exception(Strings.CredentialCreationFailed);

                var generateReportJob = new GenerateSqlReportJob();
                var reportGenerationRequestParams = new SqlReportGenerationRequestParams
                {

                    ReportAttachmentId = report.AttachmentId, //They don't want to set the client GUID.  We find the attachmentID
                    ReportName = report.Name,
                    AppDataPath = HostingEnvironment.MapPath("~/App_Data"),
                    AppDataTempPath = HostingEnvironment.MapPath("~/App_Data/temp"),
                    ReportId = reportId,
                    ReportInboxItemId = inboxItemId,
                    CompanyId = companyId,
                    ReportParameters = parms,
                    DatabaseName = this.HttpRequestContext.DatabaseName,
                    DelayedTaskExecutionCredentialsId = delayedTaskCredentialId.Value
                };
                //queue up worker execution.
                var operationId = QueueJobForWorkerEngine(() => generateReportJob.GenerateSqlReport(reportGenerationRequestParams,
                requestType), (Sage.SQL.Server)server);

                //set the inbox item to processing to reflect the status change
                reportInboxService.SetInboxItemOperationId(inboxItemId, operationId);
            }
            catch(Exception ex)
            {
                ReportingEventSource.Log.Error("ReportController",
                    "QueueSqlReportGeneration",
                    String.Format("Queue report failed with {0}", ex.ToString()));
                //something went wrong! uh oh!
                reportInboxService.SetInboxItemStatus(inboxItemId, VelreLor.AccountingCore.DTO.Enum.InboxItemStatus.Failed);
                ReportingEventSource.Log.Error("ReportController",
                    "QueueSqlReportGeneration",
                    "Queue report failure processed. Throwing SageReportException ");
                throw new SageReportException(Strings.ReportSubmitFailed, ex);
            }

            return this.Ok(Strings.ReportSubmitSuccess);
        }
        /// <summary>
        /// This method validates input dto
        /// </summary>
        /// <param name="dto">dto as <see cref="EntityReferenceDTO"/> </param>
        private void ValidateEntityReferenceDTO(EntityReferenceDTO dto)
        {
            if (dto == null)
            {
                throw new ArgumentNullException(String.Format(CultureInfo.CurrentCulture, "dto"));
            }

            if (string.IsNullOrEmpty(dto.EntityTable))
            {
                throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, "EntityTable"));
            }

            if (string.IsNullOrEmpty(dto.EntityId))
            {
                throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, "EntityId"));
            }
        }
        private string GetNextFileName(IEnumerable<AttachmentDTO> attachmentsList, string nameToMatch)
        {
            // Counts existing attachments whose name contains the preliminary name, so two earlier
            // "Field Report 7 Pour" files turn a third into "... 2". Matching is by substring, so
            // names that merely contain this one are counted too.
            int count = attachmentsList.Count(c => c.Name.Contains(nameToMatch));
            // When nothing matches, the preliminary name is used unchanged; otherwise the match
            // count is appended after a space.
            nameToMatch = count == 0
                ? nameToMatch
                : (CultureInfo.InvariantCulture + nameToMatch + " " + count.ToString(CultureInfo.InvariantCulture));


            return nameToMatch;
        }
        private void RegisterMainService(IRequestContext request)
        {
            this.RegisterPervasiveConnectWithDelegates(
                  request,
                  () =>
                  {
                      ReportServiceConfiguration.ReportService(_container);
                  });
        }
        private void RegisterSQLService(IRequestContext request)
        {
            this.RegisterHybridConnectAndDelegateService(
                request,
                () =>
                {
                    ReportServiceConfiguration.AttachmentSQLService(_container, true);
                    SQLServiceConfiguration.PJApplicationSettingsSQLService(_container);
                    ReportServiceConfiguration.ReportSQLService(_container);
                    ReportServiceConfiguration.ReportGroupSQLService(_container);
                    ReportServiceConfiguration.InboxSQLService(_container);
                    ServiceConfiguration.RolesProviderService(_container);
                    SQLServiceConfiguration.UserFavoriteReportSQLService(_container);
                });
        }

        private void RegisterRolesProviderSQLService(IRequestContext request)
        {
            this.RegisterHybridConnectAndDelegateService(
                request,
                () =>
                {
                    ServiceConfiguration.RolesProviderService(_container);
                });
        }
        private IAttachmentSQLService ResolveAtttachmentSQLService(bool useGlobalDatabase = true)
        {
            // useGlobalDatabase is passed as a constructor override, so each resolve chooses
            // between the global database and the company database.
            return this._container.Resolve<IAttachmentSQLService>(new ParameterOverride("useGlobalDatabase", useGlobalDatabase));
        }
        private IPJApplicationSettingsSQLService ResolvePJApplicationSettingsSQLService()
        {
            // Resolved by registration name and cast to the concrete class. Any other registration
            // under that name would make the cast throw.
            return (VelreLor.AccountingServices.ApplicationSettings.PJApplicationSettingsSQLService)this._container.Resolve<IApplicationSettingsSQLService>("PJApplicationSettingsSQLService");
        }
        private IReportService ResolveMainService()
        {
            return this._container.Resolve<IReportService>("ReportService");
        }
        private IReportSQLService ResolveMainSQLService()
        {
            return this._container.Resolve<IReportSQLService>();
        }
        private IPJFRFieldReportFullService ResolvePJFRFieldReportFullService()
        {
            // The service is registered on each call before it is resolved, so it is available
            // whichever path reached here.
            AccountingServiceConfiguration.ServiceConfiguration.PJFRFieldReportFullService(_container);
            return this._container.Resolve<IPJFRFieldReportFullService>();
        }
        private AccountingServices.Interfaces.Service.PJ.IPJRFIFullService ResolvePJRFIFullService()
        {
            AccountingServiceConfiguration.ServiceConfiguration.PJRFIFullService(_container);
            return this._container.Resolve<AccountingServices.Interfaces.Service.PJ.IPJRFIFullService>();
        }
    }
}
