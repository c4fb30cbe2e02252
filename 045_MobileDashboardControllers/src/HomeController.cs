using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Dashboard.Core;
using Dashboard.Core.DTO;
using Dashboard.Core.Helpers;
using Dashboard.Core.Interfaces;
using Dashboard.Core.Logging;
using Dashboard.Core.Models;
using log4net;
using Newtonsoft.Json;
using Sage.BISQL;
using Sage.BISQL.SecuredAccounts;
using Sage.GeneratedORM.Replicator;
using Sage.SQL;

namespace MobileDashboard.Controllers
{
    public class HomeController : Controller
    {
        /// <summary>
        /// The logger is keyed on MvcApplication, so these entries share that logger's name and
        /// settings.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(MvcApplication));
        private readonly Dashboard.Core.Logging.IVelreLorLogger _logger;
        private readonly IStatus _status;
        private static string DashboardDefinitionFileExtension = ".bidb";
        private static string ReportDefinitionFileExtension = ".birt";
        private static string ProductVersion
        {
            get
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                // When the assembly has no location the file version can't be read, so the
                // four-part assembly version is used instead.
                return assembly.Location is null
                    ? Version
                    : FileVersionInfo.GetVersionInfo(assembly.Location).FileVersion;
            }
        }

        private static string Version
        {
            get
            {
                Version version = Assembly.GetExecutingAssembly().GetName().Version;
                return FormattableString.Invariant($"{version.Major}.{version.Minor}.{version.Build}.{version.Revision}");
            }
        }
        public HomeController()
        {
            // It is set in the constructor, so every view this controller renders can show the
            // product version.
            ViewBag.CREVersion = ProductVersion;
            _logger = new Helpers.MobileDashboardLogger();
            _status = new Helpers.MobileDashboardStatus();
        }

        /// <summary>
        /// Generates the header contents to display, based on the user's access.
        /// </summary>
        /// <param name="token">The user's GUID token.</param>
        /// <param name="page">The page to.</param>
        /// <param name="companyName">Name of the company.</param>
        /// <returns>
        /// The html to display in the header.
        /// </returns>
        [HttpPost]
        public async Task<ActionResult> HeaderBar(string token, string page, string companyName)
        {
            var helper = new HeaderHelper(MvcApplication.InstanceName,
            Server.MapPath("~/izendadb.config"), MvcApplication.AdminUser,
            new Uri(Request.Url.OriginalString, UriKind.RelativeOrAbsolute), new Helpers.MobileDashboardLogger());
            var header = await helper.CreateHeaderModel(token, companyName).ConfigureAwait(false);
            // A null page falls to the default case, and matching ignores case.
            switch (page?.ToLowerInvariant())
            {
                case "createdashboard":
                    header.AccessDenied = !header.DashboardDesigner;
                    break;
                case "createreport":
                    header.AccessDenied = !header.DashboardDesigner;
                    // A report designer works with the company already chosen, so the selector is
                    // locked on this page.
                    header.IsCompanySelectorDisabled = true;
                    break;
                case "teltera":
                    // intentional fallthrough
                case "settings":
                    // Both "teltera" and "settings" need AppAdmin and TelteraAdmin; missing either
                    // one denies access.
                    header.AccessDenied = !header.AppAdmin || !header.TelteraAdmin;
                    break;
                default:
                    // Any other page, including a null page, is allowed for a dashboard user or a
                    // designer; only a user with neither role is denied.
                    header.AccessDenied = !header.DashboardUser && !header.DashboardDesigner;
                    break;
            }

            return PartialView("_HeaderBar", header);
        }
        /// <summary>
        /// Imports a file from the App_Data folder and saves it as a report in Teltera database under the correct category (companyName).
        /// </summary>
        /// <param name="company">The company whose report files to import.</param>
        /// <param name="filesDir">The source of the files.</param>
        /// <returns>An await-able Task.</returns>
        public async Task ImportCannedDashboardsToTeltera(string company, string filesDir)
        {
            // The import requests have no client-side time limit, and the client is disposed when
            // the import finishes or throws.
            var http = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };
            using (http)
            {
                // Every import request carries the admin user value in the access_token header.
                http.DefaultRequestHeaders.Add("access_token", MvcApplication.AdminUser);
                // This reads HttpContext.Current, so the caller must still be on the request
                // context; after a context-free continuation the property is null.
                Uri uri = new Uri(System.Web.HttpContext.Current.Request.Url.OriginalString);
                // The dashboard import addresses this machine by its name, while the report
                // imports use the host the client called; only the scheme and port come from the
                // request.
                var baseUri = $"{uri.Scheme}://{Environment.MachineName}:{uri.Port}/MobileDashboard/";
                var importer = new TelteraImport(_status, _logger);

                await importer.ImportCannedDashboardDefinitionFiles(filesDir, http, baseUri, company).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Imports the canned reports and dashboards from this project's bin directory. Only reports and dashboards that 
        /// don't already exist in Teltera's database will be imported.
        /// </summary>
        /// <param name="company">The company under which to import the report files.</param>
        /// <returns>An await-able task.</returns>
        [HttpPost]
        public async Task ImportCannedReportsAndDashboards(string company)
        {
            string sourceDir = Server.MapPath("~/App_Data");
            try
            {
                // Each kind is imported only when at least one file with its extension exists.
                // Reports are imported before dashboards.
                if (Directory.GetFiles(sourceDir, $"*{ReportDefinitionFileExtension}").Any())
                {
                    await ImportCannedReportsToTeltera(company, sourceDir);
                }

                if (Directory.GetFiles(sourceDir, $"*{DashboardDefinitionFileExtension}").Any())
                {
                    // The awaits here keep the request context because they don't use
                    // ConfigureAwait(false), so HttpContext.Current is still set when the
                    // dashboard import reads the request URL.
                    await ImportCannedDashboardsToTeltera(company, sourceDir);
                }
            }
            catch (InvalidOperationException ex)
            {
                // Only InvalidOperationException is caught here; any other exception reaches the
                // caller. The status goes out and the request thread then blocks for five seconds.
                _status.SendStatus(ex.Message);
                Thread.Sleep(5000);
            }
        }

        /// <summary>
        /// Imports a file from the App_Data folder and saves it as a report in Teltera database under the correct category (companyName).
        /// </summary>
        /// <param name="company">The company whose report files to import.</param>
        /// <param name="filesDir">The source of the files.</param>
        /// <returns>An await-able Task.</returns>
        public async Task ImportCannedReportsToTeltera(string company, string filesDir)
        {
            var http = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };
            using (http)
            {
                http.DefaultRequestHeaders.Add("access_token", MvcApplication.AdminUser);
                Uri uri = new Uri(System.Web.HttpContext.Current.Request.Url.OriginalString);
                var baseUri = $"{uri.Scheme}://{uri.Host}:{uri.Port}/MobileDashboard/";
                var importer = new TelteraImport(_status, _logger);

                await importer.ImportCannedReportDefinitionFiles(filesDir, http, baseUri, company).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Imports a dashboard from the App_Data folder and saves it as a dashboard in Teltera database under the correct category (companyName).
        /// </summary>
        /// <param name="company">The company whose report files to import.</param>
        /// <param name="filesDir">The source of the files.</param>
        /// <param name="currentLoggedInTelteraUserName">Name of the currently logged in woker.</param>
        /// <param name="categoryName">The destination report category name in the application database.</param>
        /// <returns>
        /// An await-able Task.
        /// </returns>
        public async Task ImportDashboardsToTeltera(string company, string filesDir, string currentLoggedInTelteraUserName, string categoryName)
        {
            var http = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };
            using (http)
            {
                http.DefaultRequestHeaders.Add("access_token", MvcApplication.AdminUser);
                Uri uri = new Uri(System.Web.HttpContext.Current.Request.Url.OriginalString);
                var baseUri = $"{uri.Scheme}://{Environment.MachineName}:{uri.Port}/MobileDashboard/";

                // Unlike the canned import, this importer gets a user and a category, so imported
                // items are filed under categoryName.
                var importer = new TelteraImport(_status, _logger, currentLoggedInTelteraUserName, categoryName);
                await importer.ImportDashboardDefinitionFiles(filesDir, http, baseUri, company).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Imports from disk the report and dashboard definitions from the app_Data directory for the current company
        /// , and save them in the Teltera Database so users can view them
        /// .</summary>
        /// <param name="company">The company for which to import report definitions.</param>
        /// <param name="sourceDir">Directory where the report and dashboard from which to import.</param>
        /// <param name="currentLoggedInTelteraUserName">Name of the current user logged in to MobileDashboard application.</param>
        /// <returns></returns>
        public async Task ImportReportsAndDashboards(string company, string sourceDir, string currentLoggedInTelteraUserName)
        {
            // Import the report definitions into the database
            string categoryName = $"Imported on {DateTime.Now:s}";

            // ignore invalid operation exception (= multiple entries exist)
            try
            {
                if (Directory.GetFiles(sourceDir, $"*{ReportDefinitionFileExtension}").Any())
                {
                    await ImportReportsToTeltera(company, sourceDir, currentLoggedInTelteraUserName, categoryName);
                }
            }
            catch (InvalidOperationException ex)
            {
                // Only InvalidOperationException is caught here; other exceptions reach the
                // action, whose finally block still removes the upload folder.
                _status.SendStatus(ex.Message);
                Thread.Sleep(5000);
            }
        }

        /// <summary>
        /// Imports the files on the provided source directory as report and dashboard definitions from the client to the mobile dashaboard application server
        /// , and save them in the Teltera Database so users can view them
        /// .</summary>
        /// <param name="company">The company for which to import report definitions.</param>
        /// <param name="files">An IEnumerable of HttpPostedFileBase represents source file to import.</param>
        /// <param name="currentLoggedInTelteraUserName">Name of the current user logged in to MobileDashboard application.</param>
        /// <returns></returns>
        [HttpPost]
        public async Task<ActionResult> ImportReportsAndDashboards(string company, string currentLoggedInTelteraUserName, IEnumerable<HttpPostedFileBase> files)
        {

            if (files == null)
            {
                _status.SendStatus("No file to import.");
                return RedirectToAction("Reports");
            }

            // Materialising once means the checks below and the upload all see the same files
            // without enumerating the input twice.
            HttpPostedFileBase[] fileList = files as HttpPostedFileBase[] ?? files.ToArray();
            // One file without a .birt extension (case-insensitive) rejects the whole batch. An
            // empty list passes, and the import then finds nothing to do.
            if (fileList.Any(f => !f.FileName.EndsWith(ReportDefinitionFileExtension, StringComparison.OrdinalIgnoreCase)))
            {
                _status.SendStatus($"No supported file to import.  Only file with the following extension: {ReportDefinitionFileExtension}");
                return RedirectToAction("Reports");
            }

            _status.SendStatus("Preparing file to import...");
            // A GET reaches this point only after the status message has gone out, and it
            // redirects without saving any file. A null Request does not match GET, so the import
            // goes ahead.
            if (HttpMethod.Get.ToString().Equals(Request?.HttpMethod, StringComparison.OrdinalIgnoreCase))
            {
                return RedirectToAction("Reports");
            }

            // Each upload gets its own temp folder named from the part of a random 8.3 file name
            // before the dot, e.g. "k3x9q2ab.f0d" gives "k3x9q2ab".
            string uploadDirPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName().Split('.')[0]);
            // Directory.CreateDirectory also creates any missing parents.
            if (!Directory.Exists(uploadDirPath))
            {
                Directory.CreateDirectory(uploadDirPath);
            }

            try
            {
                UploadFileFromClientToServer(fileList, uploadDirPath);
                await ImportReportsAndDashboards(company, uploadDirPath, currentLoggedInTelteraUserName);
            }
            finally
            {
                // The folder and everything in it are removed even when the upload or import
                // throws, so uploaded files never outlive the request.
                if (Directory.Exists(uploadDirPath))
                {
                    Directory.Delete(uploadDirPath, true);
                }
            }

            return RedirectToAction("Reports");

        }

        /// <summary>
        /// Imports a file from the App_Data folder and saves it as a report in Teltera database under the correct category (companyName).
        /// </summary>
        /// <param name="company">The company whose report files to import.</param>
        /// <param name="filesDir">The source of the files.</param>
        /// <param name="currentLoggedInTelteraUserName">Name of the currently logged in woker.</param>
        /// <param name="categoryName">The destination report category name in the application database.</param>
        /// <returns>
        /// An await-able Task.
        /// </returns>
        public async Task ImportReportsToTeltera(string company, string filesDir, string currentLoggedInTelteraUserName, string categoryName)
        {
            var http = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };
            using (http)
            {
                http.DefaultRequestHeaders.Add("access_token", MvcApplication.AdminUser);
                Uri uri = new Uri(System.Web.HttpContext.Current.Request.Url.OriginalString);
                var baseUri = $"{uri.Scheme}://{uri.Host}:{uri.Port}/MobileDashboard/";

                var importer = new TelteraImport(_status, _logger, currentLoggedInTelteraUserName, categoryName);
                await importer.ImportReportDefinitionFiles(filesDir, http, baseUri, company).ConfigureAwait(false);
            }
        }

        #region Undocumented pages (Not used in the Published version)
        public ActionResult LogOn()
        {
            return View();
        }

        /// <summary>
        /// Replicates this instance.
        /// </summary>
        /// <returns></returns>
        /// <exception cref="Exception">500.</exception>
        [HttpPost]
        public async Task<HttpStatusCodeResult> Synchronize()
        {
            List<ReplicatedDatabase> ignoredDatabases = new List<ReplicatedDatabase>();
            List<ReplicatedDatabase> synchronizedDatabases = new List<ReplicatedDatabase>();

            using (Sage.SQL.Server server = SecuredAccountManager.GetServerForMobileDashboard(MvcApplication.InstanceName))
            {
                // Get configuration information from associated Database
                IEnumerable<ReplicatedDatabase> databases = server.GetReplicatedDatabases();

                foreach (ReplicatedDatabase database in databases)
                {
                    // Query Replication Manager for Replication state information
                    Database_Setting setting = Database_Setting.GetCompanyInformation(server, database.DatabaseName);

                    // Skip if Replication is Disabled
                    if (setting.ReplicationMode != "Live" && setting.ReplicationMode != "Scheduled")
                    {
                        MobileDashboardEventSource.Log.Informational(nameof(HomeController)
                            , nameof(Synchronize)
                            , $"Replication disabled for {database.DatabaseName}.");
                        continue;
                    }

                    // A missing ReadyForTelteraSync property counts as false, so the database is
                    // held back and named in the response.
                    if (!server.GetDatabaseExtendedPropertyBool(database.DatabaseName, "ReadyForTelteraSync", false))
                    {
                        MobileDashboardEventSource.Log.Warning(nameof(HomeController)
                            , nameof(Synchronize)
                            , $"Replication incomplete for {database.DatabaseName}.");
                        ignoredDatabases.Add(database);
                        continue;
                    }

                    MobileDashboardEventSource.Log.Informational(nameof(HomeController)
                        , nameof(Synchronize)
                        , $"Synchronization ready for {database.DatabaseName}.");
                    synchronizedDatabases.Add(database);
                }

                // Bail out now if there is nothing to synchronize
                if (synchronizedDatabases.Count == 0)
                {
                    const string no_db_replication_error = @"No databases found ready for synchronization.";
                    MobileDashboardEventSource.Log.Error(nameof(HomeController)
                        , nameof(Synchronize)
                        , no_db_replication_error);
                    return new HttpStatusCodeResult(HttpStatusCode.ExpectationFailed, no_db_replication_error);
                }

                HttpRequest request = System.Web.HttpContext.Current.Request;
                string configPath = Server.MapPath("~/izendadb.config");
                string adminUser = MvcApplication.AdminUser;
                // The credentials come from the X-Credentials request header and are null when the
                // header is absent.
                string credentials = Request.Headers["X-Credentials"];
                string currentUri = request.Url.OriginalString;
                TelteraConnection telteraConnection = new TelteraConnection
                {
                    Izusername = MvcApplication.AdminUser,
                    InstanceName = MvcApplication.InstanceName,
                    ConfigPath = configPath,
                    BaseURI = new Uri(currentUri)
                };
                CREConnection creConnection = new CREConnection
                {
                    AdminUser = adminUser,
                    Credentials = credentials
                };
                // Set-up the connection for the long job
                ITelteraSyncService svc = new TelteraSynchronize(telteraConnection, creConnection, _status, _logger);

                // The server connection stays open until configuration finishes, because the using
                // block disposes it only after this await.
                if (!await svc.ConfigureTelteraDatabase(server, synchronizedDatabases).ConfigureAwait(false))
                {
                    const string sync_failed_error = @"Failed to Sychnronize. Please consult your logs and try again.";
                    MobileDashboardEventSource.Log.Error(nameof(HomeController)
                        , nameof(Synchronize)
                        , sync_failed_error);
                    return new HttpStatusCodeResult(HttpStatusCode.ExpectationFailed, sync_failed_error);
                }
            }

            // Partial success still returns 200, with the held-back database names in the status
            // description, e.g. "...cannot be synchronized: A, B".
            if (ignoredDatabases.Count > 0)
            {
                string errorMessage = @"The following databases have not finished replication and cannot be synchronized: ";
                var dbnames = ignoredDatabases.Select(x => x.DatabaseName);
                errorMessage += string.Join(@", ", dbnames);
                return new HttpStatusCodeResult(HttpStatusCode.OK, errorMessage);
            }

            return new HttpStatusCodeResult(HttpStatusCode.OK);
        }
        #endregion

        /// <summary>
        /// Views the create dashboard page.
        /// </summary>
        /// <returns></returns>
        public ActionResult CreateDashboard()
        {
            return View();
        }

        /// <summary>
        /// Views the create report page.
        /// </summary>
        /// <returns></returns>
        public ActionResult CreateReport()
        {
            return View();
        }

        /// <summary>
        /// Views the dashboard list page.
        /// </summary>
        /// <returns>The view for the dashboard list page.</returns>
        public ActionResult Dashboards()
        {
            return View();
        }

        /// <summary>
        /// Views the dashboard viewer page.
        /// </summary>
        /// <param name="id">The identifier of the dashboard to view.</param>
        /// <returns>The view for the dashboard viewer page.</returns>
        public ActionResult DashboardViewer(string id)
        {
            ViewBag.Id = id;
            return View();
        }

        /// <summary>
        /// Views the report part page.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public ActionResult ReportPart(Guid id, string token)
        {
            ViewBag.Id = id;
            ViewBag.Token = token;
            return View();
        }

        /// <summary>
        /// Views the report list page.
        /// </summary>
        /// <returns>The view for the report lilst page.</returns>
        public ActionResult Reports()
        {
            return View();
        }

        /// <summary>
        /// Views the report viewer page.
        /// </summary>
        /// <param name="id">The identifier of the report to view.</param>
        /// <returns>The view for the report viewer page.</returns>
        public ActionResult ReportViewer(string id)
        {
            ViewBag.p1Value = Request.QueryString["p1Value"];
            ViewBag.Id = id;
            return View();
        }

        /// <summary>
        /// Views the settings page.
        /// </summary>
        /// <returns>The view for the settings page.</returns>
        public ActionResult Settings()
        {
            return View();
        }

        /// <summary>
        /// Uploads the file from client to server.
        /// </summary>
        /// <param name="files">The files.</param>
        /// <param name="destinationDir">The destination dir.</param>
        /// <exception cref="Exception">The temporary directory path could not be created for the following reason: {UploadException.Message}</exception>
        /// <exception cref="ArgumentException">You can upload only .birt files - {file.FileName}</exception>
        /// <exception cref="System.IO.DriveNotFoundException">The directory path {destinationDir} could not be found.</exception>
        /// <exception cref="NotSupportedException">The path is in an invalid format.</exception>
        /// <exception cref="System.IO.IOException">An I/O error occurred while opening the file (_EXCEPTIONS_HttpPostedFileBase_PossibleExceptions).</exception>
        private static void UploadFileFromClientToServer(IEnumerable<HttpPostedFileBase> files, string destinationDir)
        {
            if (files == null)
            {
                return;
            }
            foreach (HttpPostedFileBase file in files)
            {
                // Verify that the user selected a file
                if (file == null)
                {
                    continue;
                }
                // The client may send a full path; only the last segment is kept, so the file is
                // saved inside destinationDir.
                string fileName = Path.GetFileName(file.FileName);
                // Empty files, entries with no name and non-.birt files are skipped silently
                // rather than failing the upload.
                if (file.ContentLength <= 0 || string.IsNullOrEmpty(fileName) || !fileName.EndsWith(ReportDefinitionFileExtension, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                string destinationFilePath = Path.Combine(destinationDir, fileName);
                file.SaveAs(destinationFilePath);
            }
        }

        private void LogException(Exception ex, string message)
        {
            MobileDashboardEventSource.Log.Error(nameof(HomeController), nameof(LogException), message);
            _log.Error(message, ex);
            // Besides writing to both logs, this turns the response into a 417 whose description
            // carries the message.
            Response.StatusCode = (int)HttpStatusCode.ExpectationFailed;
            Response.StatusDescription = message;
        }
    }
}
