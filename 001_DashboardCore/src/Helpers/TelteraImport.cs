/*
 * Prepares dashboard and report definition archives from a local folder, uploads them through
 * TelteraAPI, asks the server to import them against a target company database, and then grants
 * the imported categories to roles. Most public import methods follow the same path. An
 * Upload...Async method scans the folder, uploads each file and returns request DTOs. An
 * Import...ToTelteraAsync method posts each request and checks the responses. An
 * Add...CategoriesToRolesAsync method then rewrites the roles' permissions. Progress text goes to
 * the IStatus sink and to the logger, and the category and user names given to the constructor are
 * used later when building requests and assigning report owners.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using Newtonsoft.Json;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using System.IO;
using System.Net.Http;
using System.IO.Compression;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.Permissions;
using Dashboard.Core.DTO;
using Dashboard.Core.Models;
using System.Reflection;
using Dashboard.Core.Interfaces;
using Dashboard.Core.Logging;
using System.Globalization;

namespace Dashboard.Core.Helpers
{
    /// <summary>
    /// Besides the injected sinks, an instance holds only two strings fixed at construction. Each
    /// call builds its own TelteraAPI from the HttpClient and base URL it is given.
    /// </summary>
    public class TelteraImport
    {
        #region Fields

        /// <summary>
        /// Patterns for Directory.GetFiles that match on extension: dashboard archives end in .bidb
        /// and report archives in .birt.
        /// </summary>
        private const string _fileSearchPatternDashboardDefinition = "*.bidb";
        private const string _fileSearchPatternReportDefinition = "*.birt";
        private readonly IVelreLorLogger _logger;
        private readonly IStatus _status;
        /// <summary>
        /// Both names stay empty when the two-argument constructor is used. _currentUserName is
        /// looked up when setting report owners, and _categoryName becomes the category of every
        /// dashboard and report built by the Construct...RequestDto helpers.
        /// </summary>
        private readonly string _currentUserName = string.Empty;
        private string _categoryName = string.Empty;
        #endregion 

        #region Constructors

        public TelteraImport(IStatus status, IVelreLorLogger logger)
        {
            _status = status;
            _logger = logger;
        }

        /// <summary>
        /// Chains to the first constructor for the sinks, then stores the names read later by
        /// ConstructImportDashboardsRequestDto, ConstructImportReportsRequestDto and
        /// SetOwnerForImportedReport.
        /// </summary>
        public TelteraImport(IStatus status, IVelreLorLogger logger, string currentUserName, string categoryName) : this(status, logger)
        {
            _categoryName = categoryName;
            _currentUserName = currentUserName;
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Builds one mapping per connection of the report. Server type, database and schema are
        /// kept as found, and the destination points at the company database with the same server
        /// type and schema. The schema is the name of the first query source category, or empty
        /// when there is none. For example, a connection on database X with categories [Reports,
        /// Other] maps X/Reports to destinationCompany/Reports. An empty Connections list yields an
        /// empty list.
        /// </summary>
        public static List<DatabaseMappingDTO> ConstructDatabaseMappingDtos(string destinationCompany, ReportDefinition reportDef)
        {
            var databaseMappings = new List<DatabaseMappingDTO>();
            foreach (var connection in reportDef.Connections)
            {
                var schema = string.Empty;
                if (connection.QuerySourceCategories != null && connection.QuerySourceCategories.Count() > 0)
                    schema = connection.QuerySourceCategories[0].Name;

                databaseMappings.Add(new DatabaseMappingDTO()
                {
                    SourceServerType = connection.ServerTypeName,
                    SourceDatabaseName = connection.DatabaseName,
                    SourceSchema = schema,

                    DestServerType = connection.ServerTypeName,
                    DestDatabaseName = destinationCompany,
                    DestSchema = schema
                });
            }
            return databaseMappings;
        }

        /// <summary>
        /// Uploads every .bidb archive in the folder and posts one import request per archive, in
        /// folder order. Unlike ImportDashboardDefinitionFiles, it sends no status messages and
        /// does not call AddDashboardCategoriesToRolesAsync itself.
        /// </summary>
        public async Task ImportCannedDashboardDefinitionFiles(string dashboardDefinitionFileRoot, HttpClient http, string baseUrl, string destinationCompany)
        {
            #region log
            using (new Dashboard.Core.Logging.MobileDashboardScopeLogger("TelteraImport", "ImportDashboardDefinitionFiles"))
            #endregion
            {
                var importDashboardDefinitionFilesRequestDtos =
                    await UploadDashboardFilesAsync(http, baseUrl, dashboardDefinitionFileRoot, destinationCompany)
                    .ConfigureAwait(false);

                // A null result is logged as a warning and ends the method before any import
                // request is posted.
                if (importDashboardDefinitionFilesRequestDtos == null)
                {
                    Dashboard.Core.Logging.MobileDashboardEventSource.Log.Warning("TelteraImport", nameof(ImportCannedDashboardDefinitionFiles), "An attempt to upload dashboard files returned no results.");
                    return;
                }
                // One API wrapper is shared by all requests in the loop.
                var telteraApi = new TelteraAPI(http, baseUrl, this._logger);

                foreach (var requestDto in importDashboardDefinitionFilesRequestDtos)
                {
                    await ImportDashboardsToTelteraAsync(telteraApi, requestDto).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// The .birt files are uploaded without being opened, each becoming an ImportReportDTO
        /// whose name and category come from its file name and the company. All of them then go in
        /// one import request via ImportReportsAsync, which also sets owners and updates role
        /// permissions.
        /// </summary>
        public async Task ImportCannedReportDefinitionFiles(string reportDefinitionFileRoot, HttpClient http, string baseUrl, string destinationCompany)
        {
            #region log
            using (new Dashboard.Core.Logging.MobileDashboardScopeLogger("TelteraImport", "ImportCannedReportDefinitionFiles"))
            #endregion
            {
                var importCannedReportDefinitionFilesRequestDtos =
                    await UploadCannedReportFilesAsync(http, baseUrl, reportDefinitionFileRoot, destinationCompany)
                    .ConfigureAwait(false);

                // The uploaded list is sent as a whole, so one failed file makes
                // HandleImportResponse throw for the entire batch.
                await ImportReportsAsync(http, baseUrl, destinationCompany, importCannedReportDefinitionFilesRequestDtos).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Uploads and repackages each archive, posts one import request per archive, and adds the
        /// dashboard categories to the roles only if at least one request was built. An empty
        /// folder therefore posts no import and leaves permissions unchanged.
        /// </summary>
        public async Task ImportDashboardDefinitionFiles(string dashboardDefinitionFileRoot, HttpClient http, string baseUrl, string company)
        {
            #region log
            using (new Dashboard.Core.Logging.MobileDashboardScopeLogger("TelteraImport", "ImportDashboardDefinitionFiles"))
            #endregion
            {
                string statusMsg = "Uploading dashboard files.";
                _status.SendStatus(statusMsg);
                _logger.SendInfo(statusMsg);

                var importDashboardDefinitionFilesRequestDtos = await
                    UploadDashboardFilesAsync(http, baseUrl, dashboardDefinitionFileRoot, company)
                    .ConfigureAwait(false);

                var telteraApi = new TelteraAPI(http, baseUrl, this._logger);

                // Materialises the sequence once so the loop and the Any check below see the same
                // items; an array is used as is without copying.
                var dashboardRequestDtos = importDashboardDefinitionFilesRequestDtos as
                    ImportDashboardsRequestDTO[] ?? importDashboardDefinitionFilesRequestDtos.ToArray();
                foreach (var requestDto in dashboardRequestDtos)
                {
                    statusMsg = "Importing dashboards.";
                    _status.SendStatus(statusMsg);
                    _logger.SendInfo(statusMsg);
                    await ImportDashboardsToTelteraAsync(telteraApi, requestDto).ConfigureAwait(false);
                }

                // Permissions are updated once after all imports rather than per archive, because
                // the category list is read fresh from the server.
                if (dashboardRequestDtos.Any())
                {
                    statusMsg = "Updating permissions.";
                    _status.SendStatus(statusMsg);
                    _logger.SendInfo(statusMsg);
                    await AddDashboardCategoriesToRolesAsync(telteraApi).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Imports dashboards that are already uploaded, identified by FileId, in a single request.
        /// A fixed source database is mapped to the given company, with the same server type and
        /// schema on both sides. Duplicates are overridden, and role permissions are updated
        /// afterwards.
        /// </summary>
        public async Task ImportDashboardsAsync(HttpClient http, string baseUrl, string company, IEnumerable<ImportDashboardDTO> dashboards)
        {
            var telteraApi = new TelteraAPI(http, baseUrl, this._logger);
            _status.SendStatus("Importing Dashboards...");

            var importDashboardsRequestDto = new ImportDashboardsRequestDTO
            {
                Dashboards = dashboards,
                OverrideDuplicates = true,
                DatabaseMapping = new List<DatabaseMappingDTO>
                    {
                        new DatabaseMappingDTO
                        {
                            SourceDatabaseName = "TimberlineConstruction",
                            SourceServerType = "SAGESQL",
                            SourceSchema = "Reports",
                            DestDatabaseName = company,
                            DestServerType = "SAGESQL",
                            DestSchema = "Reports"
                        }
                    },
                RemoveSourceFileAfterImport = true,
                ImportSourceCat = false,
                ImportAccessRight = true,
                ImportFilterValues = true
            };

            // Any failed dashboard makes this call throw, so the role update below is skipped.
            await ImportDashboardsToTelteraAsync(telteraApi, importDashboardsRequestDto);
            await AddDashboardCategoriesToRolesAsync(telteraApi).ConfigureAwait(false);
        }

        /// <summary>
        /// Same flow as ImportDashboardDefinitionFiles for reports: upload each entry of each
        /// archive, post one request per entry, then grant report categories to roles if anything
        /// was posted. Each posted request also reassigns the imported reports to the stored user
        /// name.
        /// </summary>
        public async Task ImportReportDefinitionFiles(string reportDefinitionFileRoot, HttpClient http, string baseUrl, string destinationCompany)
        {
            #region log
            using (new Dashboard.Core.Logging.MobileDashboardScopeLogger("TelteraImport", "ImportReportDefinitionFiles"))
            #endregion
            {
                string statusMsg = "Uploading report files.";
                _status.SendStatus(statusMsg);
                _logger.SendInfo(statusMsg);

                var importReportDefinitionFilesRequestDtos =
                    await UploadReportFilesAsync(http, baseUrl, reportDefinitionFileRoot, destinationCompany).ConfigureAwait(false);

                var telteraApi = new TelteraAPI(http, baseUrl, this._logger);

                // Materialises once so the loop and the Any check enumerate the same items.
                var reportsRequestDtos = importReportDefinitionFilesRequestDtos as ImportReportsRequestDTO[]
                             ?? importReportDefinitionFilesRequestDtos.ToArray();
                foreach (var requestDto in reportsRequestDtos)
                {
                    statusMsg = "Importing reports.";
                    _status.SendStatus(statusMsg);
                    _logger.SendInfo(statusMsg);
                    await ImportReportsToTelteraAsync(telteraApi, requestDto).ConfigureAwait(false);
                }
                if (reportsRequestDtos.Any())
                {
                    statusMsg = "Updating permissions.";
                    _status.SendStatus(statusMsg);
                    _logger.SendInfo(statusMsg);
                    await AddReportCategoriesToRolesAsync(telteraApi).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Sends all given reports in one request with the same fixed database mapping as
        /// ImportDashboardsAsync. ImportReportsToTelteraAsync then sets the owner of each imported
        /// report before the report categories are added to the roles.
        /// </summary>
        public async Task ImportReportsAsync(HttpClient http, string baseUrl, string company, IEnumerable<ImportReportDTO> reports)
        {
            var telteraApi = new TelteraAPI(http, baseUrl, this._logger);
            _status.SendStatus("Importing Reports...");

            var importReportsRequestDto = new ImportReportsRequestDTO
            {
                Reports = reports,
                OverrideDuplicates = true,
                DatabaseMapping = new List<DatabaseMappingDTO>
                    {
                        new DatabaseMappingDTO
                        {
                            SourceDatabaseName = "TimberlineConstruction",
                            SourceServerType = "SAGESQL",
                            SourceSchema = "Reports",
                            DestDatabaseName = company,
                            DestServerType = "SAGESQL",
                            DestSchema = "Reports"
                        }
                    },
                RemoveSourceFileAfterImport = true,
                ImportAccessRight = true,
                ImportFilterValues = true
            };

            // Throws through HandleImportResponse if any report failed, so neither owners nor
            // permissions are touched in that case.
            await ImportReportsToTelteraAsync(telteraApi, importReportsRequestDto);
            await AddReportCategoriesToRolesAsync(telteraApi).ConfigureAwait(false);
        }

        /// <summary>
        /// Global replaces all id values in the Dashboard Definition json with new guids so that each import can be unique,
        /// and renames the default category to the dashboard's report category
        /// </summary>
        /// <param name="input">The raw input Dashboard Definition json</param>
        /// <returns>The modified Json Dashboard Definition
        /// </returns>
        public string DashboardDefinitionReplaceMainGuids(string input)
        {
            // A parse that yields no dashboard definition returns the input unchanged, so no ids
            // are replaced.
            var exportDashboardDefinition = JsonConvert.DeserializeObject<ExportDashboardDefinition>(input, TelteraAPI.ReportAndDashboardSerializerSettings);
            if (exportDashboardDefinition?.DashboardDefinition == null)
                return input;
            // The replacement is plain text over the whole JSON, so every occurrence of the
            // dashboard id string gets the same new guid, and each report id likewise gets its own
            // single new guid. An id that appears both in the dashboard and in a reference
            // elsewhere therefore stays consistent after the swap.
            input = input.Replace(exportDashboardDefinition.DashboardDefinition.Id.ToString(), Guid.NewGuid().ToString());
            foreach (ReportDefinition reportDef in exportDashboardDefinition.ReportDefinitions ?? new List<ReportDefinition>())
            {
                input = input.Replace(reportDef.Id.ToString(), Guid.NewGuid().ToString());
            }

            // rename the default category
            input = input.Replace("Sage (TimberlineConstruction)", "Dashboard's Report " + exportDashboardDefinition.DashboardDefinition.Name);

            return input;
        }

        /// <summary>
        /// Returns one ImportReportDTO per file in Directory.GetFiles order. The file name is split
        /// at the first '~'. For example, file 'Payroll~Hours.birt' with company 'Demo' gives
        /// report name 'Hours (Demo)' and subcategory 'Payroll', and the category is a fixed prefix
        /// followed by '(Demo)'.
        /// </summary>
        public async Task<IEnumerable<ImportReportDTO>> UploadCannedReportFilesAsync(HttpClient http, string baseUrl, string reportDefinitionFileRoot, string destinationCompany)
        {
            var telteraApi = new TelteraAPI(http, baseUrl, this._logger);
            string statusMsg = "Uploading Report Files...";
            _status.SendStatus(statusMsg);
            _logger.SendInfo(statusMsg);

            var reportDefinitions = new List<ImportReportDTO>();
            foreach (string reportDefinitionFile in Directory.GetFiles(reportDefinitionFileRoot, _fileSearchPatternReportDefinition))
            {
                statusMsg = string.Format(CultureInfo.CurrentCulture, "Uploading: {0}", Path.GetFileName(reportDefinitionFile));
                _status.SendStatus(statusMsg);
                _logger.SendInfo(statusMsg);

                try
                {
                    // The stream is opened per file and closed after its upload, so only one file
                    // is held open at a time.
                    using (FileStream fs = File.OpenRead(reportDefinitionFile))
                    {
                        // UploadFileToTeltera rewinds the stream and throws if no file id comes
                        // back, which stops the scan at that file.
                        string fileId = await UploadFileToTeltera(telteraApi, fs);
                        string reportFileName = Path.GetFileNameWithoutExtension(reportDefinitionFile);
                        reportDefinitions.Add(new ImportReportDTO
                        {
                            FileId = fileId,
                            ReportName = GetNameFromFileNamingConvention(reportFileName) + " (" + destinationCompany + ")",
                            CategoryName = "Sage (" + destinationCompany + ")",
                            SubCategoryName = GetSubCategory(reportFileName)
                        });
                    }
                }
                catch (IOException e)
                {
                    // Open or read errors are logged and rethrown, ending the scan; files already
                    // uploaded stay uploaded.
                    _logger.SendError(e.Message);
                    throw;
                }
            }
            return reportDefinitions;
        }
        
        /// <summary>
        /// Handles each .bidb archive in turn. The JSON of its first entry is read, the dashboard
        /// and its reports get new ids, and the result is written into a new single-entry archive
        /// in a private temp folder. That archive is uploaded, and an import request is built whose
        /// mappings cover every connection of every report in it. Archives whose rewritten JSON has
        /// no dashboard definition are skipped, and archive or JSON errors surface as
        /// InvalidOperationException.
        /// </summary>
        public async Task<IEnumerable<ImportDashboardsRequestDTO>> UploadDashboardFilesAsync(HttpClient http, string baseUrl, string dashboardDefinitionFileRoot, string destinationCompany)
        {
            var telteraApi = new TelteraAPI(http, baseUrl, this._logger);
            string statusMsg = "Uploading Dashboard Files...";
            _status.SendStatus(statusMsg);
            _logger.SendInfo(statusMsg);

            // A random file name with its extension part dropped gives a fresh folder name under
            // the temp path, so each call writes its repackaged archives in its own folder.
            var tempUnzipDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName().Split('.')[0]);
            try
            {
                // IO and permission errors here are logged and rethrown before any file is read;
                // the cleanup block below is not reached in that case.
                Directory.CreateDirectory(tempUnzipDir);
            }
            catch (IOException e)
            {
                _logger.SendError(e.Message);
                throw;
            }
            catch (UnauthorizedAccessException e)
            {
                _logger.SendError(e.Message);
                throw;
            }

            var importDashboardsRequestDtos = new List<ImportDashboardsRequestDTO>();
            try
            {
                foreach (string dashboardDefinitionFile in Directory.GetFiles(dashboardDefinitionFileRoot, _fileSearchPatternDashboardDefinition))
                {
                    //extract the json from the file
                    string originalJson = await DefinitionFileToJson(dashboardDefinitionFile);
                    // The rewritten JSON is what gets packaged and uploaded and also what is
                    // parsed below, so the request describes the same content the server receives.
                    string newJson = DashboardDefinitionReplaceMainGuids(originalJson);

                    // also rename the file with new_guids_ prefix and package up in a zip
                    string newDashboardDefinitionFileName = Path.Combine(tempUnzipDir, "new_guids_" + Path.GetFileName(dashboardDefinitionFile));
                    // The archive must be disposed before it is reopened for upload, because
                    // ZipArchive in Create mode writes the central directory only on disposal. The
                    // single entry is named after the source file without its extension.
                    using (ZipArchive newDashboardDefinitionFile = new ZipArchive(File.OpenWrite(newDashboardDefinitionFileName), ZipArchiveMode.Create))
                    {
                        ZipArchiveEntry newDashboardDefinitionFileContents = newDashboardDefinitionFile.CreateEntry(Path.GetFileNameWithoutExtension(dashboardDefinitionFile));
                        using (var writer = new StreamWriter(newDashboardDefinitionFileContents.Open()))
                        {
                            await writer.WriteLineAsync(newJson);
                        }
                    }

                    // using the newJson, get the ReportDefinitions so that we can construct the database mappings
                    ExportDashboardDefinition exportDashboardDefinition = JsonConvert.DeserializeObject<ExportDashboardDefinition>(newJson, TelteraAPI.ReportAndDashboardSerializerSettings);

                    // Nothing is uploaded for a file whose JSON lacks a dashboard definition; its
                    // repackaged archive is removed with the temp folder in the finally block.
                    DashboardDefinition dashboardDef = exportDashboardDefinition?.DashboardDefinition;
                    if (dashboardDef == null)
                    {
                        statusMsg = string.Format(CultureInfo.CurrentCulture, "Failed to extract data from {0}", Path.GetFileName(dashboardDefinitionFile));
                        _status.SendStatus(statusMsg);
                        _logger.SendInfo(statusMsg);
                        continue;
                    }

                    // May be null when the export holds no reports; the check below then leaves
                    // the mapping list empty.
                    List<ReportDefinition> reportDefs = exportDashboardDefinition.ReportDefinitions;

                    using (var dashboardDefinitionFileStream = File.OpenRead(newDashboardDefinitionFileName))
                    {
                        statusMsg = string.Format(CultureInfo.CurrentCulture, "Uploading: {0}", Path.GetFileName(dashboardDefinitionFile));
                        _status.SendStatus(statusMsg);

                        // Uploads the repackaged archive, not the original .bidb file, so the
                        // server receives the new ids.
                        string fileId = await UploadFileToTeltera(telteraApi, dashboardDefinitionFileStream);

                        List<DatabaseMappingDTO> dbMappingDtos = new List<DatabaseMappingDTO>();
                        // Mappings from all reports are concatenated without merging, so two
                        // reports on the same connection produce two identical entries.
                        if (reportDefs != null)
                        {
                            foreach (ReportDefinition reportDef in reportDefs)
                            {
                                dbMappingDtos.AddRange(ConstructDatabaseMappingDtos(destinationCompany, reportDef));
                            }
                        }

                        importDashboardsRequestDtos.Add(ConstructImportDashboardsRequestDto(fileId, dashboardDef, dbMappingDtos));
                    }
                }

            }
            catch (InvalidDataException e)
            {
                // Archive format errors are wrapped in InvalidOperationException with the original
                // kept as InnerException, so callers handle a single exception type for bad input.
                _logger.SendError(e.Message);
                throw new InvalidOperationException("Invalid data file Type.", e);
            }
            catch (JsonException e)
            {
                // JSON parse failures from the deserialisation above are wrapped the same way.
                _logger.SendError(e.Message);
                throw new InvalidOperationException("Invalid data file content.", e);
            }
            finally
            {
                try
                {
                    // The recursive delete removes all repackaged archives. Lock or permission
                    // errors are logged and ignored so they do not replace the method's own result
                    // or exception.
                    Directory.Delete(tempUnzipDir, true);
                }
                catch (IOException e)
                {
                    _logger.SendError("Ignored: " + e.Message);
                }
                catch (UnauthorizedAccessException e)
                {
                    _logger.SendError("Ignored: " + e.Message);
                }
            }
            return importDashboardsRequestDtos;
        }

        /// <summary>
        /// Opens each .birt file as a zip, and for every entry it extracts the entry, parses it as
        /// a report definition, deletes the extracted copy and uploads the whole original archive.
        /// Each entry becomes one import request with mappings from that report's connections.
        /// Because the complete .birt file is uploaded per entry, an archive with two entries is
        /// uploaded twice under two file ids. Entries without a report definition are skipped with
        /// a warning.
        /// </summary>
        public async Task<IEnumerable<ImportReportsRequestDTO>> UploadReportFilesAsync(
            HttpClient http, string baseUrl, string reportDefinitionFileRoot, string destinationCompany)
        {
            var telteraApi = new TelteraAPI(http, baseUrl, this._logger);
            string statusMsg = "Uploading Report Files...";
            _status.SendStatus(statusMsg);
            _logger.SendInfo(statusMsg);

            var tempUnzipDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName().Split('.')[0]);
            try
            {
                Directory.CreateDirectory(tempUnzipDir);
            }
            catch (IOException e)
            {
                _logger.SendError(e.Message);
                throw;
            }
            catch (UnauthorizedAccessException e)
            {
                _logger.SendError(e.Message);
                throw;
            }

            var importReportsRequestDtos = new List<ImportReportsRequestDTO>();
            try
            {
                foreach (string reportDefinitionFile in Directory.GetFiles(reportDefinitionFileRoot, _fileSearchPatternReportDefinition))
                {
                    // The outer file stream stays open for the whole entry loop because the same
                    // stream is both read by the ZipArchive and uploaded below.
                    using (FileStream reportDefinitionFileStream = File.OpenRead(reportDefinitionFile))
                    using (var decompressedFile = new ZipArchive(reportDefinitionFileStream, ZipArchiveMode.Read))
                    {
                        foreach (var entry in decompressedFile.Entries)
                        {
                            // GetExtractionPath keeps the target inside the temp folder and throws
                            // InvalidDataException for names that resolve outside it; the catch
                            // below turns that into InvalidOperationException.
                            var unzippedFileName = GetExtractionPath(tempUnzipDir, entry.FullName);

                            // Overwrite is allowed because an entry with the same name from a
                            // later archive extracts to the same path.
                            entry.ExtractToFile(unzippedFileName, true);
                            ReportDefinition reportDef;
                            using (var reader = new StreamReader(unzippedFileName))
                            {
                                var text = await reader.ReadToEndAsync();
                                // Text is parsed with the serializer settings shared with
                                // TelteraAPI, so type handling matches what the server exports.
                                ExportReportDefinition exportReportDefinition = JsonConvert.DeserializeObject<ExportReportDefinition>(text, TelteraAPI.ReportAndDashboardSerializerSettings);
                                reportDef = exportReportDefinition?.ReportDefinition;
                                if (reportDef == null)
                                {
                                    statusMsg = string.Format(CultureInfo.CurrentCulture, "Failed to extract data from {0}", Path.GetFileName(reportDefinitionFile));
                                    _status.SendStatus(statusMsg);
                                    _logger.SendWarning(statusMsg);
                                    continue;
                                }
                            }
                            try
                            {
                                // The extracted copy is only needed for parsing. Delete errors are
                                // logged and ignored, and the temp folder removal in the finally
                                // block catches leftovers.
                                File.Delete(unzippedFileName);
                            }
                            catch (IOException e)
                            {
                                _logger.SendError("Ignored: " + e.Message);
                            }
                            catch (UnauthorizedAccessException e)
                            {
                                _logger.SendError("Ignored: " + e.Message);
                            }
                            statusMsg = string.Format(CultureInfo.CurrentCulture, "Uploading: {0}", Path.GetFileName(reportDefinitionFile));
                            _status.SendStatus(statusMsg);

                            // UploadFileToTeltera seeks back to the start first, which is needed
                            // because the ZipArchive reader has moved the stream position.
                            string fileId = await UploadFileToTeltera(telteraApi, reportDefinitionFileStream);

                            // Mappings come from this entry's report only, one per connection.
                            var dbMappingDtos = ConstructDatabaseMappingDtos(destinationCompany, reportDef);

                            importReportsRequestDtos.Add(ConstructImportReportsRequestDto(fileId, reportDef, dbMappingDtos));

                        }
                    }
                }
            }
            catch (InvalidDataException e)
            {
                _logger.SendError(e.Message);
                throw new InvalidOperationException("Invalid data file Type.", e);
            }
            catch (JsonException e)
            {
                _logger.SendError(e.Message);
                throw new InvalidOperationException("Invalid data file content.", e);
            }
            finally
            {
                try
                {
                    Directory.Delete(tempUnzipDir, true);
                }
                catch (IOException e)
                {
                    _logger.SendError("Ignored: " + e.Message);
                }
                catch (UnauthorizedAccessException e)
                {
                    _logger.SendError("Ignored: " + e.Message);
                }
            }
            return importReportsRequestDtos;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Reads the categories available for dashboards and the list of all roles. For each role
        /// not named as the administrator, it loads the role's full detail, appends every category
        /// to its dashboard category access list, and posts the role back. Only the role named as
        /// the dashboard designer gets categories marked savable.
        /// </summary>
        private async Task AddDashboardCategoriesToRolesAsync(TelteraAPI telteraApi)
        {
            _status.SendStatus("Adding Imported Dashboard Categories to Roles");
            // The category list is fetched once and the same Category objects are reused for every
            // role, which is why Savable is reset before each role's add.
            var dashboardCategoryList = await telteraApi.ReadTelteraList<Category, CategoryPagedRequest>("api/role/availableCategory", new CategoryPagedRequest { Type = AvailableCategoryType.Dashboards }).ConfigureAwait(false);
            var allRoles = await telteraApi.TelteraAsyncGet<RoleDetail[]>("api/role/all").ConfigureAwait(false);
            // Roles are matched by exact name; the administrator role is left unchanged.
            foreach (var role in allRoles.Where(r => r.Name != "Mobile Application Administrator"))
            {
                _status.SendStatus("Adding Imported Dashboard Categories to Roles: " + role.Name);
                // The summary from api/role/all is not posted back; the full detail is fetched per
                // role so the post carries the complete permission tree.
                var roleDetails = await telteraApi.TelteraAsyncGet<RoleDetail>($"api/role/{role.Id}").ConfigureAwait(false);
                var permission = roleDetails.Permission;
                foreach (var category in dashboardCategoryList)
                {
                    SetCanSaveCategory(category, role.Name == "Mobile Dashboard Designer");
                    // Categories are appended to whatever the role already has, with no check for
                    // entries already present.
                    permission.Dashboards.DashboardCategoriesSubcategories.CategoryAccessibility.Categories.Add(category);
                }
                roleDetails.Permission = permission;
                // Each role is saved separately, so an exception partway leaves earlier roles
                // already updated.
                await telteraApi.TelteraPostAsync<RoleDetail, SavedRoleResult>("api/role", roleDetails).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Same flow as AddDashboardCategoriesToRolesAsync, using report categories and the role's
        /// report category access list.
        /// </summary>
        private async Task AddReportCategoriesToRolesAsync(TelteraAPI telteraApi)
        {
            _status.SendStatus("Adding Imported Report Categories to Roles");
            var reportCategoryList = await telteraApi.ReadTelteraList<Category, CategoryPagedRequest>("api/role/availableCategory", new CategoryPagedRequest { Type = AvailableCategoryType.Reports }).ConfigureAwait(false);
            var allRoles = await telteraApi.TelteraAsyncGet<RoleDetail[]>("api/role/all").ConfigureAwait(false);
            foreach (var role in allRoles.Where(r => r.Name != "Mobile Application Administrator"))
            {
                _status.SendStatus("Adding Imported Report Categories to Roles: " + role.Name);
                var roleDetails = await telteraApi.TelteraAsyncGet<RoleDetail>($"api/role/{role.Id}").ConfigureAwait(false);
                var permission = roleDetails.Permission;
                foreach (var category in reportCategoryList)
                {
                    SetCanSaveCategory(category, role.Name == "Mobile Dashboard Designer");
                    permission.Reports.ReportCategoriesSubcategories.CategoryAccessibility.Categories.Add(category);
                }
                roleDetails.Permission = permission;
                await telteraApi.TelteraPostAsync<RoleDetail, SavedRoleResult>("api/role", roleDetails).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Wraps one uploaded file as a single-dashboard request. The category is the constructor's
        /// category name, empty with the short constructor. Name, subcategory and global flag come
        /// from the parsed definition, and the request asks to override duplicates and remove the
        /// uploaded source after import.
        /// </summary>
        private ImportDashboardsRequestDTO ConstructImportDashboardsRequestDto(string fileId, DashboardDefinition dashboardDef, IEnumerable<DatabaseMappingDTO> dbMappingDtos)
        {
            var dashboardRequestDto = new ImportDashboardsRequestDTO
            {
                Dashboards = new List<ImportDashboardDTO> { new ImportDashboardDTO { FileId = fileId, DashboardName = dashboardDef.Name, CategoryName = _categoryName, SubCategoryName = dashboardDef.SubCategoryName, IsGlobal = dashboardDef.IsGlobal } },
                OverrideDuplicates = true,
                DatabaseMapping = dbMappingDtos,
                RemoveSourceFileAfterImport = true,
                ImportSourceCat = false,
                ImportAccessRight = true,
                ImportFilterValues = true
            };

            return dashboardRequestDto;
        }

        /// <summary>
        /// Single-report counterpart of ConstructImportDashboardsRequestDto; it sets no
        /// ImportSourceCat flag, which the dashboard request sets to false.
        /// </summary>
        private ImportReportsRequestDTO ConstructImportReportsRequestDto(string fileId, ReportDefinition reportDef, IEnumerable<DatabaseMappingDTO> dbMappingDtos)
        {
            var reportsRequestDto = new ImportReportsRequestDTO
            {
                Reports = new List<ImportReportDTO> { new ImportReportDTO { FileId = fileId, ReportName = reportDef.Name, CategoryName = _categoryName, SubCategoryName = reportDef.SubCategoryName, IsGlobal = reportDef.IsGlobal } },
                OverrideDuplicates = true,
                DatabaseMapping = dbMappingDtos,
                RemoveSourceFileAfterImport = true,
                ImportAccessRight = true,
                ImportFilterValues = true
            };

            return reportsRequestDto;
        }

        /// <summary>
        /// Extracts a zip into a private temp folder and returns the text of the first entry only;
        /// an archive with no entries yields an empty string. Corrupt archives and out-of-folder
        /// entry names end up as InvalidOperationException. The temp folder is deleted once it has
        /// been created, whatever the outcome.
        /// </summary>
        private async Task<string> DefinitionFileToJson(string definitionFile)
        {
            var tempUnzipDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName().Split('.')[0]);
            try
            {
                Directory.CreateDirectory(tempUnzipDir);
            }
            catch (IOException e)
            {
                _logger.SendError(e.Message);
                throw;
            }
            catch (UnauthorizedAccessException e)
            {
                _logger.SendError(e.Message);
                throw;
            }

            try
            {
                // A file that is not a valid zip makes the ZipArchive constructor throw
                // InvalidDataException, handled below.
                using (var dashboardDefinitionFileStream = File.OpenRead(definitionFile))
                using (var decompressedFile = new ZipArchive(dashboardDefinitionFileStream, ZipArchiveMode.Read))
                {
                    foreach (var entry in decompressedFile.Entries)
                    {
                        var unzippedFileName = GetExtractionPath(tempUnzipDir, entry.FullName);
                        entry.ExtractToFile(unzippedFileName, true);
                        using (var reader = new StreamReader(unzippedFileName))
                        {
                            var text = await reader.ReadToEndAsync();
                            // Returning inside the loop still runs the using disposals and the
                            // finally block, so the stream is closed and the folder removed.
                            return text;
                        }
                    }
                    return string.Empty;
                }
            }
            catch (InvalidDataException e)
            {
                _logger.SendError(e.Message);
                throw new InvalidOperationException("Invalid data file Type.", e);
            }
            catch (JsonException e)
            {
                _logger.SendError(e.Message);
                throw new InvalidOperationException("Invalid data file content.", e);
            }
            finally
            {
                try
                {
                    // Errors deleting the folder are logged and ignored so they cannot hide the
                    // returned text or the exception being thrown.
                    Directory.Delete(tempUnzipDir, true);
                }
                catch (IOException e)
                {
                    _logger.SendError("Ignored: " + e.Message);
                }
                catch (UnauthorizedAccessException e)
                {
                    _logger.SendError("Ignored: " + e.Message);
                }
            }
        }

        /// <summary>
        /// Resolves the entry name against the folder and rejects any result outside it. A trailing
        /// separator is added first so that a sibling such as '/tmp/abc2/x' cannot pass a prefix
        /// check against '/tmp/abc'. For example, entry '../x.json' under '/tmp/abc/' resolves to
        /// '/tmp/x.json', which lacks the prefix and throws InvalidDataException. The prefix check
        /// ignores case.
        /// </summary>
        private static string GetExtractionPath(string directory, string entryName)
        {
            var baseDir = Path.GetFullPath(directory);
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
                baseDir += Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(Path.Combine(baseDir, entryName));
            if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                throw new InvalidDataException("Archive entry is outside the extraction directory: " + entryName);
            return fullPath;
        }

        private string GetNameFromFileNamingConvention(string fileName)
        {
            // Returns the text after the first '~': 'Payroll~Hours' gives IndexOf 7, so
            // Substring(8) is 'Hours'. With no '~', IndexOf is -1 and Substring(0) returns the
            // whole name.
            return fileName.Substring(fileName.IndexOf('~') + 1);
        }

        private string GetSubCategory(string fileName)
        {
            // Returns the text before the first '~': 'Payroll~Hours' gives 'Payroll'. A name
            // without '~' logs a warning and gives an empty subcategory.
            if (fileName.IndexOf("~") == -1)
            {
                Dashboard.Core.Logging.MobileDashboardEventSource.Log.Warning("TelteraImport", nameof(GetSubCategory), "An attempt to detect subcategory returned no result.");
                return string.Empty;
            }

            return fileName.Substring(0, fileName.IndexOf('~'));
        }

        /// <summary>
        /// Splits responses into successes and failures, logging each failure with its file id and
        /// any server message. All failures are logged before anything is thrown, so callers get
        /// the successes only when every file imported. For example, 1 failure out of 3 throws '1
        /// of 3 file failed to import.' and 2 out of 3 throws '2 of 3 files failed to import.' A
        /// null response list throws at once.
        /// </summary>
        private IEnumerable<T> HandleImportResponse<T>(IEnumerable<T> responses, string callerName) where T : ImportResponseDTO
        {
            if (responses == null)
                throw new InvalidOperationException("Failed to import.");

            var successes = new List<T>();
            bool hasFailure = false;
            int failureCount = 0;
            // Materialised once so the loop and the Length in the failure message use the same
            // count.
            var responsesArray = responses as T[] ?? responses.ToArray();
            foreach (T response in responsesArray)
            {
                if (response.Success)
                {
                    successes.Add(response);
                }
                else
                {
                    ++failureCount;
                    string errMessage = "Failed to import " + response.FileId;
                    if (!string.IsNullOrEmpty(response.Message))
                    {
                        errMessage += ", " + response.Message;
                    }
                    _logger.SendError(errMessage);
                    Dashboard.Core.Logging.MobileDashboardEventSource.Log.Error("TelteraImport", callerName, errMessage);
                    hasFailure = true;
                }
            }
            if (hasFailure)
            {
                throw new InvalidOperationException($"{failureCount} of {responsesArray.Length} file{(failureCount > 1 ? "s" : string.Empty)} failed to import.");
            }
            return successes;
        }

        /// <summary>
        /// Posts one dashboard import request; HandleImportResponse throws if the server returns
        /// null or any file failed, which stops the caller's loop.
        /// </summary>
        private async Task ImportDashboardsToTelteraAsync(TelteraAPI telteraApi, ImportDashboardsRequestDTO importRequest)
        {
            _logger.SendInfo("Importing dashboard to Teltera API.");
            var responses = await telteraApi
                .TelteraPostAsync<ImportDashboardsRequestDTO, IEnumerable<ImportDashboardResponseDTO>>(
                    "api/external/dashboard/import", importRequest).ConfigureAwait(false);
            this.HandleImportResponse(responses, MethodBase.GetCurrentMethod().Name);
            await AddReportCategoriesToRolesAsync(telteraApi).ConfigureAwait(false);
        }

        /// <summary>
        /// Posts one report import request. Only when every response succeeded does it assign the
        /// imported reports to the current user, passing just the successful responses on.
        /// </summary>
        private async Task ImportReportsToTelteraAsync(TelteraAPI telteraApi, ImportReportsRequestDTO importRequest)
        {
            _logger.SendInfo("Importing reports to Teltera API.");
            var responses = await telteraApi
                .TelteraPostAsync<ImportReportsRequestDTO, IEnumerable<ImportReportResponseDTO>>(
                    "api/external/report/import", importRequest).ConfigureAwait(false);
            IEnumerable<ImportReportResponseDTO> successResponses = this.HandleImportResponse(responses, MethodBase.GetCurrentMethod().Name);
            await this.SetOwnerForImportedReport(telteraApi, successResponses);
        }

        /// <summary>
        /// Applies the flag to a category and every nested subcategory, depth first. SubCategories
        /// must be non-null at each level for the recursion to complete.
        /// </summary>
        private void SetCanSaveCategory(Category cat, bool canSave)
        {
            // Teltera's mobile api will throw an argument exception if we try to upload categories
            // that do not have the Savable property set to true
            cat.Savable = canSave;
            foreach (Category subCategory in cat.SubCategories)
            {
                SetCanSaveCategory(subCategory, canSave);
            }
        }

        /// <summary>
        /// Looks up the current user by the stored name. Then, for each imported report that has an
        /// id, it reloads the report, sets its owner id and name to that user, and saves it.
        /// Missing reports and failed saves are logged and skipped rather than thrown, so one bad
        /// report does not stop the rest. Only a sequence of ImportReportResponseDTO matches the
        /// switch; any other sequence passes through without changes.
        /// </summary>
        private async Task SetOwnerForImportedReport(TelteraAPI telteraApi, IEnumerable<ImportResponseDTO> successResponses)
        {
            #region log
            using (new Dashboard.Core.Logging.MobileDashboardScopeLogger("TelteraImport", nameof(SetOwnerForImportedReport)))
            #endregion
            {
                UserDetail user = await telteraApi.TelteraGetUser(this._currentUserName);
                switch (successResponses)
                {
                    case IEnumerable<ImportReportResponseDTO> reportResponses:
                        {
                            foreach (var reportResponse in reportResponses)
                            {
                                // Responses without a report id are skipped silently.
                                if (reportResponse.ReportId.HasValue)
                                {
                                    ReportDefinition reportDef = await telteraApi.TelteraGetReport(reportResponse.ReportId.Value.ToString());
                                    if (reportDef == null)
                                    {
                                        _logger.SendError($"Ignored failed to retrieve the report with ID: {reportResponse.ReportId.Value.ToString()}.  Skip set owner for this report.");
                                        continue;
                                    }
                                    // Both the id and the user name are set so the saved report
                                    // carries a consistent owner.
                                    reportDef.OwnerId = user.Id;
                                    reportDef.Owner = user.UserName;
                                    // The key is the report's own id, so the save updates the
                                    // imported report instead of creating a copy under a new key.
                                    ReportSavingParameter saveParameter = new ReportSavingParameter
                                    {
                                        ReportKey = new ReportKey { Key = reportDef.Id },
                                        Section = ReportSection.ReportParameter,
                                        SaveAs = false,
                                        IsSavingReport = true,
                                        ReportState = ReportState.New,
                                        Report = reportDef,
                                    };
                                    ReportSavingResult result = await telteraApi.TelteraSaveReport(saveParameter);
                                    if (!result.Success)
                                    {
                                        // Messages are joined with a period and two spaces, so
                                        // ["A", "B"] becomes "A.  B".
                                        string resultMessage = string.Join(".  ", result.Messages);
                                        _logger.SendError($"Ignored failed to save report \"{reportDef.Name}\" (Id: {reportDef.Id}).  Skip set owner for this report.  Error message: {resultMessage}.");
                                    }
                                }
                            }
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Rewinds the stream before posting because callers may already have read it, and sends
        /// the stream's path as the file name.
        /// </summary>
        private async Task<string> UploadFileToTeltera(TelteraAPI telteraApi, FileStream definitionFileStream)
        {
            definitionFileStream.Seek(0, SeekOrigin.Begin);
            string fileId = await telteraApi.TelteraPostFileAsync(definitionFileStream, definitionFileStream.Name).ConfigureAwait(false);

            // A null or empty id means the upload failed. It is written to both logs and thrown,
            // so no import request is built for that file.
            if (string.IsNullOrEmpty(fileId))
            {
                string message = "Failed to upload file " + Path.GetFileName(definitionFileStream.Name);
                _logger.SendError(message);
                Dashboard.Core.Logging.MobileDashboardEventSource.Log.Error("TelteraImport", nameof(UploadFileToTeltera), message);
                throw new InvalidOperationException(message);
            }

            return fileId;
        }

        #endregion
    }
}
