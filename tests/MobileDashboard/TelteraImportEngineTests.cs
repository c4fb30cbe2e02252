using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using Dashboard.Core.Helpers;
using Xunit;

namespace Backend.Tests.MobileDashboard
{
    /// <summary>
    /// Imports through Dashboard.Core into the running reporting engine (010's program, on a free port). The engine
    /// serves no file upload (api/external/file): its modules that need the licence validator are left out, and
    /// none serves the external import. So each import stops at the upload.
    /// </summary>
    public class TelteraImportEngineTests : IDisposable
    {
        private readonly Process _engine;
        private readonly string _engineUrl;
        private readonly string _dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public TelteraImportEngineTests()
        {
            var root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "Backend.sln"))) root = root.Parent;
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            _engineUrl = $"http://127.0.0.1:{port}/";
            _engine = Process.Start(new ProcessStartInfo("mono", $"MelsaLor.API.Host.exe {port}")
            {
                WorkingDirectory = Path.Combine(root.FullName, "010_MelsaLorAPI", "Host", "bin", "Debug"),
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            _engine.OutputDataReceived += (s, e) => { };
            _engine.ErrorDataReceived += (s, e) => { };
            _engine.BeginOutputReadLine();
            _engine.BeginErrorReadLine();
            using (var client = new HttpClient())
            {
                var deadline = DateTime.UtcNow.AddMinutes(2);
                while (true)
                {
                    try
                    {
                        client.GetAsync(_engineUrl).Result.Dispose();
                        break;
                    }
                    catch (AggregateException) when (DateTime.UtcNow < deadline && !_engine.HasExited)
                    {
                        Thread.Sleep(500);
                    }
                }
            }
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            if (!_engine.HasExited) _engine.Kill();
            _engine.Dispose();
            Directory.Delete(_dir, true);
        }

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
                var import = new TelteraImport(recorder, recorder, "admin", "Imported");
                var report = Assert.Throws<AggregateException>(() => import.ImportReportDefinitionFiles(_dir, http, _engineUrl, "Acme").Wait()).InnerException;
                var dashboard = Assert.Throws<AggregateException>(() => import.ImportDashboardDefinitionFiles(_dir, http, _engineUrl, "Acme").Wait()).InnerException;

                Assert.Equal("Failed to upload file Sales.birt", report.Message);
                Assert.Equal("Failed to upload file new_guids_Overview.bidb", dashboard.Message);
                Assert.Contains(recorder.Messages, m => m.StartsWith(_engineUrl + "api/external/file ") && m.Contains("404"));
            }
        }
    }
}
