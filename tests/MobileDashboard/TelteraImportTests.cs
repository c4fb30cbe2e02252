/*
 * Tests TelteraImport without a running engine. A report file that is plain JSON rather than a zip
 * archive is refused before any upload. Dashboard JSON gets fresh ids, and each connection of a
 * report is mapped to a company database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using Dashboard.Core.Helpers;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;
using Xunit;

namespace Backend.Tests.MobileDashboard
{
    public class TelteraImportTests
    {
        [Fact]
        public void ImportReportDefinitionFiles_RefusesAReportFileThatIsNoArchiveBeforeCallingTheEngine()
        {
            var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                // Plain JSON text rather than a zip archive, so the file type check fails.
                File.WriteAllText(Path.Combine(dir, "Sales.birt"), "{\"ReportDefinition\":{}}");
                var recorder = new StatusRecorder();
                using (var http = new HttpClient())
                {
                    // No engine answers at this address: the file is refused before any call.
                    var error = Assert.Throws<AggregateException>(() => new TelteraImport(recorder, recorder)
                        .ImportReportDefinitionFiles(dir, http, "http://127.0.0.1:9/", "Acme").Wait()).InnerException;

                    // The refusal is an InvalidOperationException, and no Uploading message was
                    // recorded, so no request was attempted.
                    Assert.IsType<InvalidOperationException>(error);
                    Assert.Equal("Invalid data file Type.", error.Message);
                    Assert.DoesNotContain(recorder.Messages, m => m.StartsWith("Uploading: "));
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void DashboardDefinitionReplaceMainGuids_RenewsTheIdOfADashboardWithoutReports()
        {
            var id = Guid.NewGuid().ToString();
            var import = new TelteraImport(new StatusRecorder(), new StatusRecorder());

            // A dashboard without ReportDefinitions still gets a new id and a generated report
            // name built from its Name, here Dashboard's Report Ops.
            var json = import.DashboardDefinitionReplaceMainGuids("{\"DashboardDefinition\":{\"Id\":\"" + id + "\",\"Name\":\"Ops\"},\"Category\":\"Sage (TimberlineConstruction)\"}");

            Assert.DoesNotContain(id, json);
            Assert.Contains("Dashboard's Report Ops", json);
            // Empty input comes back as an empty string.
            Assert.Equal("", import.DashboardDefinitionReplaceMainGuids(""));
        }

        [Fact]
        public void ConstructDatabaseMappingDtos_RetargetsEachConnectionToTheCompanyKeepingItsFirstSchema()
        {
            var report = new ReportDefinition
            {
                Connections = new List<Connection>
                {
                    new Connection { ServerTypeName = "SAGESQL", DatabaseName = "TimberlineConstruction",
                        QuerySourceCategories = new List<QuerySourceCategory> { new QuerySourceCategory { Name = "Reports" }, new QuerySourceCategory { Name = "Std" } } },
                    new Connection { ServerTypeName = "SAGESQL", DatabaseName = "Other" }
                }
            };

            // In the first connection, TimberlineConstruction maps to Acme and its first category,
            // Reports, becomes both source and destination schema; Std is dropped. The second
            // connection has no categories, so both of its schemas are empty.
            var mappings = TelteraImport.ConstructDatabaseMappingDtos("Acme", report);

            Assert.Equal(new[] { "TimberlineConstruction>Acme Reports>Reports", "Other>Acme >" },
                mappings.Select(m => $"{m.SourceDatabaseName}>{m.DestDatabaseName} {m.SourceSchema}>{m.DestSchema}"));
        }
    }
}
