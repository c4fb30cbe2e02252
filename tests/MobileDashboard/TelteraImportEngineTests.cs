/*
 * Runs Dashboard.Core's TelteraImport against the reporting engine hosted by the shared collection
 * fixture. The definition files are written as zip archives into a temporary folder for each test
 * instance. The engine answers the upload endpoint with 404, so both the report import and the
 * dashboard import end in an upload failure. The failures are recorded through a StatusRecorder.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using Backend.Tests.MelsaLorAPI;
using Dashboard.Core.Helpers;
using Xunit;

namespace Backend.Tests.MobileDashboard
{
    /// <summary>
    /// Imports through Dashboard.Core into the running reporting engine (010's program, started once for its collection). The engine
    /// serves no file upload (api/external/file): its modules that need the licence validator are left out, and
    /// none serves the external import. So each import stops at the upload.
    /// </summary>
    [Collection(MelsaLorApiHost.Collection)]
    public class TelteraImportEngineTests : IDisposable
    {
        private readonly string _engineUrl;
        /// <summary>
        /// A random name under the temp folder keeps test instances apart. Dispose deletes the
        /// folder with all its files.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public TelteraImportEngineTests(MelsaLorApiHost engine)
        {
            _engineUrl = engine.Client.BaseAddress.ToString();
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Writes the JSON as the only entry of a zip archive, with the entry named after the file
        /// minus its extension. For example, Sales.birt holds an entry named Sales.
        /// </summary>
        private void WriteDefinitionFile(string fileName, string json)
        {
            using (var archive = new ZipArchive(File.Create(Path.Combine(_dir, fileName)), ZipArchiveMode.Create))
            using (var writer = new StreamWriter(archive.CreateEntry(Path.GetFileNameWithoutExtension(fileName)).Open()))
            {
                writer.Write(json);
            }
        }

        [Fact]
        public void ReportAndDashboardFilesAreUploadedToTheEngineWhichServesNoUpload()
        {
            WriteDefinitionFile("Sales.birt", "{\"Version\":\"1\",\"ReportDefinition\":{\"Id\":\"" + Guid.NewGuid() + "\",\"Name\":\"Sales\",\"Connections\":[]}}");
            WriteDefinitionFile("Overview.bidb", "{\"Version\":\"1\",\"DashboardDefinition\":{\"Id\":\"" + Guid.NewGuid() + "\",\"Name\":\"Overview\"},"
                + "\"ReportDefinitions\":[{\"Id\":\"" + Guid.NewGuid() + "\",\"Name\":\"Sales\",\"Connections\":[]}]}");
            var recorder = new StatusRecorder();

            using (var http = new HttpClient())
            {
                // One recorder serves as both status sink and logger, so every message lands in
                // the same list.
                var import = new TelteraImport(recorder, recorder, "admin", "Imported");
                // Wait wraps the task's failure in an AggregateException. The inner exception
                // carries the import's own message.
                var report = Assert.Throws<AggregateException>(() => import.ImportReportDefinitionFiles(_dir, http, _engineUrl, "Acme").Wait()).InnerException;
                var dashboard = Assert.Throws<AggregateException>(() => import.ImportDashboardDefinitionFiles(_dir, http, _engineUrl, "Acme").Wait()).InnerException;

                Assert.Equal("Failed to upload file Sales.birt", report.Message);
                // The dashboard is uploaded under a new_guids_ prefixed name, so the failure names
                // that file rather than Overview.bidb.
                Assert.Equal("Failed to upload file new_guids_Overview.bidb", dashboard.Message);
                // The recorded message names the full upload URL and the 404 status, which is how
                // the missing endpoint shows up.
                Assert.Contains(recorder.Messages, m => m.StartsWith(_engineUrl + "api/external/file ") && m.Contains("404"));
            }
        }
    }
}
