/*
 * Runs the SQL report job end to end against a WCF print service hosted in this process at the
 * RemotePrintEndpoint address. Hand-written credential, company, inbox and attachment services are
 * put into the job's container in place of the database-backed ones. Each of them appends to one
 * shared call log, so a test can check the exact order of the job's side effects. Each test gets
 * its own class instance, and with it its own host, temp folder and log. The host and folder are
 * created in the constructor and removed in Dispose. The job must be built with NewJob, so that
 * these services are registered before GenerateSqlReport resolves them.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.ServiceModel;
using Microsoft.Practices.Unity;
using RemotePrintCommonInterface;
using RemotePrintWCFService;
using Sage.BISQL;
using Sage.BISQL.Entities;
using Sage.ALLAREL.dbo;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL.Common;
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Common;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingSQLRepositories.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common;
using VelreLor.Mobile.CompanyInfoService;
using VelreLor.WorkerEngineJobs.JobRequestParams;
using VelreLor.WorkerEngineJobs.Jobs;
using Xunit;

namespace Backend.Tests.WorkerEngine
{
    /// <summary>
    /// GenerateSqlReportJob run through its own registrations and the real ReportFullService, which asks a RemotePrint
    /// service hosted here at the RemotePrintEndpoint setting; the SQL Server-backed services it resolves (credentials,
    /// company, inbox, attachments) are registered in its container beforehand (no SQL Server here).
    /// </summary>
    public class GenerateSqlReportJobTests : IDisposable
    {
        /// <summary>
        /// The design served as the downloaded attachment. Its Job parameter takes the value J-100
        /// from Request, so the generated report should contain the line "Job J-100".
        /// </summary>
        const string Design = "<Report Title='Jobs'><Parameter Name='Job' ValueType='String' /><Line>Job {?Job}</Line></Report>";
        readonly ServiceHost remotePrint;
        /// <summary>
        /// Set by the attachment fake when the job uploads its output; the success test opens the
        /// workbook bytes from it.
        /// </summary>
        AttachmentUpload uploaded;
        /// <summary>
        /// A unique folder per test instance, passed to the job as its temp path and returned as
        /// the company's data folder path.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "sqlreportjob-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The ordered log that the fakes append to; tests compare it as a whole, so any extra,
        /// missing or reordered call fails.
        /// </summary>
        readonly List<string> calls = new List<string>();
        readonly Guid credentialsId = Guid.NewGuid();
        /// <summary>
        /// The inbox fake asserts that every status and operation call targets this item.
        /// </summary>
        readonly Guid itemId = Guid.NewGuid();

        public GenerateSqlReportJobTests()
        {
            Directory.CreateDirectory(dir);
            remotePrint = new ServiceHost(typeof(global::RemotePrintWCFService.RemotePrint));
            // The host is opened before any job runs, at the address taken from the
            // RemotePrintEndpoint appSetting.
            remotePrint.AddServiceEndpoint(typeof(IRemotePrint), new BasicHttpBinding(), ConfigurationManager.AppSettings["RemotePrintEndpoint"]);
            remotePrint.Open();
        }

        public void Dispose()
        {
            remotePrint.Close();
            // The recursive delete also removes any files the job left behind.
            Directory.Delete(dir, true);
        }

        GenerateSqlReportJob NewJob()
        {
            // Registering instances on the job's own container replaces its mappings for these
            // interfaces, so the job resolves the logging fakes instead of the SQL Server-backed
            // services.
            var job = new GenerateSqlReportJob();
            job._container.RegisterInstance<IServer>(new Sage.SQL.Server("localhost", "x", "y"));
            job._container.RegisterInstance<IDelayedExecutionTaskCredentialManager>(new Credentials(this));
            job._container.RegisterInstance<ICompanyInfoService>(new Companies(this));
            job._container.RegisterInstance<IInboxReportStatusSQLService>(new Inbox(this));
            job._container.RegisterInstance<IAttachmentSQLService>(new Attachments(this));
            return job;
        }

        SqlReportGenerationRequestParams Request(Guid? attachmentId)
        {
            // The success test passes a fresh attachment id; the failure test passes null, and
            // there the job is expected to end with an InvalidOperationException inside its report
            // exception.
            return new SqlReportGenerationRequestParams
            {
                DatabaseName = "DEMO", ReportInboxItemId = itemId, ReportAttachmentId = attachmentId, ReportName = "Jobs",
                AppDataTempPath = dir, DelayedTaskExecutionCredentialsId = credentialsId,
                ReportParameters = new[] { new ReportParameterDTO { Name = "Job", ParameterType = "discrete", ValueType = "string", Value = "J-100" } }
            };
        }

        [Fact]
        public void ReportIsGeneratedUploadedAndTheItemCompletedAndReleased()
        {
            using (var job = NewJob())
            {
                // Leaving the using block disposes the job; the expected log ends with entries
                // that come after completion, clearing the operation id and then disposing the
                // credentials.
                job.GenerateSqlReport(Request(Guid.NewGuid()), ReportGenerationType.xlsx);
            }

            // The expected order is: the item marked in progress, the design downloaded, the
            // output uploaded as ReportName plus the extension ("Jobs" + ".xlsx"), the item
            // completed, its operation id cleared, and the credentials disposed.
            Assert.Equal(new[] { "status InProgress", "download", "upload Jobs.xlsx", "completed", "operation null", "dispose " + credentialsId }, calls);
            // An xlsx file is a zip archive, and Single requires exactly one entry under
            // xl/worksheets/, meaning one sheet.
            using (var zip = new ZipArchive(new MemoryStream(uploaded.Contents)))
            using (var reader = new StreamReader(zip.Entries.Single(e => e.FullName.StartsWith("xl/worksheets/")).Open()))
            {
                Assert.Contains("Job J-100", reader.ReadToEnd());
            }
            // The design and the generated workbook are both removed from the temp folder.
            Assert.Empty(Directory.GetFiles(dir));
        }

        [Fact]
        public void FailureMarksTheItemFailedReleasesItsLockAndKeepsTheCredentials()
        {
            using (var job = NewJob())
            {
                // The null attachment id makes the pdf run throw, with the inner exception
                // expected to be an InvalidOperationException.
                var ex = Assert.Throws<SageReportException>(() => job.GenerateSqlReport(Request(null), ReportGenerationType.pdf));
                Assert.IsType<InvalidOperationException>(ex.InnerException);
            }

            // After a failure the item goes from InProgress to Failed and its operation id is
            // cleared, but nothing is downloaded or uploaded and there is no dispose entry, so the
            // credentials are kept.
            Assert.Equal(new[] { "status InProgress", "status Failed", "operation null" }, calls);
        }

        /// <summary>
        /// Only DisposeCredentials is expected to be called; the other members throw
        /// NotSupportedException, so any other use fails the test.
        /// </summary>
        sealed class Credentials : IDelayedExecutionTaskCredentialManager
        {
            readonly GenerateSqlReportJobTests t;
            public Credentials(GenerateSqlReportJobTests t) { this.t = t; }
            public Guid? CreateCredentials(string taskName, string taskDescription, bool useGlobal) { throw new NotSupportedException(); }
            public void DisposeCredentials(Guid credentialId, bool useGlobal) { t.calls.Add("dispose " + credentialId); }
            public Sage.SQL.Server.Credentials GetCredentials(Guid credentialId, bool useGlobal) { throw new NotSupportedException(); }
        }

        sealed class Companies : ICompanyInfoService
        {
            readonly GenerateSqlReportJobTests t;
            public Companies(GenerateSqlReportJobTests t) { this.t = t; }
            /// <summary>
            /// Only the database lookup is supported; it returns the test's temp folder as the data
            /// folder path.
            /// </summary>
            public ReplicatedDatabase GetDatabaseByDatabaseNameForCurrentUser(string dbName) { return new ReplicatedDatabase { DataFolderPath = t.dir }; }
            public IList<IDictionary<string, object>> GetCompanyList() { throw new NotSupportedException(); }
            public IList<IDictionary<string, object>> GetUserCompanyList(string userName, string password) { throw new NotSupportedException(); }
            public CompanyDatabaseInfoWithUserPermission GetCompanyDatabaseInfoWithUserPermission(string dbName) { throw new NotSupportedException(); }
            public IDictionary<string, object> GetCompanyInfo(string id) { throw new NotSupportedException(); }
            public bool DoesUserHaveAccessToDatabase(string dbName) { throw new NotSupportedException(); }
        }

        sealed class Inbox : IInboxReportStatusSQLService
        {
            readonly GenerateSqlReportJobTests t;
            public Inbox(GenerateSqlReportJobTests t) { this.t = t; }
            public Guid CreateReportInboxItemWithInitialStatus(ReportDefinition report, string companyId, InboxItemStatus status) { throw new NotSupportedException(); }
            public void SetInboxItemStatus(Guid inboxItemId, InboxItemStatus status) { Assert.Equal(t.itemId, inboxItemId); t.calls.Add("status " + status); }
            /// <summary>
            /// A null operation id is logged as the word "null", which both tests expect.
            /// </summary>
            public void SetInboxItemOperationId(Guid inboxItemId, string operationId) { Assert.Equal(t.itemId, inboxItemId); t.calls.Add("operation " + (operationId ?? "null")); }
            public void SetReportInboxItemCompleted(Guid inboxItemId, AttachmentDTO reportAttachment) { Assert.NotNull(reportAttachment); t.calls.Add("completed"); }
        }

        sealed class Attachments : IAttachmentSQLService
        {
            readonly GenerateSqlReportJobTests t;
            public Attachments(GenerateSqlReportJobTests t) { this.t = t; }
            /// <summary>
            /// Any id returns the same design bytes encoded in UTF-8.
            /// </summary>
            public Attachment DownloadAttachment(Guid id, bool asThumbnail) { t.calls.Add("download"); return new Attachment { Contents = System.Text.Encoding.UTF8.GetBytes(Design) }; }
            /// <summary>
            /// The upload is stored for inspection, and the empty DTO returned here is what later
            /// satisfies the NotNull check in SetReportInboxItemCompleted.
            /// </summary>
            public AttachmentDTO UploadAttachment(AttachmentUpload dto) { t.uploaded = dto; t.calls.Add("upload " + dto.FileName); return new AttachmentDTO(); }
            public AttachmentDTO UploadAttachment(AttachmentUpload dto, string uploadingUsersName) { throw new NotSupportedException(); }
            public bool AssociateAttachment(Guid attachmentId, TableEnumeration table, string rowId) { throw new NotSupportedException(); }
            public AttachmentDTO GetAttachment(Guid id) { throw new NotSupportedException(); }
            public long GetCount(AttachmentCountCriteriaDTO countCriteria) { throw new NotSupportedException(); }
            public IEnumerable<AttachmentDTO> GetList(AttachmentListCriteriaDTO listCriteria) { throw new NotSupportedException(); }
            public bool RemoveAssociation(Guid attachmentId, TableEnumeration table, string rowId) { throw new NotSupportedException(); }
            public AttachmentRepositorySearchDTO Search(AttachmentSearchDTO dto) { throw new NotSupportedException(); }
            public Attachment UpdateMetadata(Guid attachmentId, ICollection<MetaData> metadata) { throw new NotSupportedException(); }
        }
    }
}
