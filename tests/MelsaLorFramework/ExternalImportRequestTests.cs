/*
 * Checks the external import request models. A report request is deserialized from the JSON body,
 * and its source reports are read through an in-memory storage provider keyed by file id. Its
 * validators add field errors to one shared ExternalAPIError. The second test sends empty bodies
 * to both request types and expects the required-object check, not model validation, to report
 * each missing list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ImportManagement.External.Dashboard;
using MelsaLor.Framework.Models.ImportManagement.External.Report;
using MelsaLor.Framework.Models.ReportDesigner;
using Newtonsoft.Json;
using Teltera.Synergy.StorageProvider;
using Xunit;

namespace Backend.Tests.MelsaLorFramework
{
    public class ExternalImportRequestTests
    {
        // Uploaded export files by id, as the storage provider hands them back.
        private sealed class Files : Dictionary<string, object>, IStorageProvider
        {
            public bool IsExisting(string fileId) => ContainsKey(fileId);
            /// <summary>
            /// Save throws, so a file exists only if it was added to the dictionary beforehand, as
            /// the tests do with the collection initializer.
            /// </summary>
            public string Save(object content) => throw new NotSupportedException();
            /// <summary>
            /// Get casts the stored object. A missing id throws KeyNotFoundException from the
            /// indexer, and a stored object of the wrong type throws InvalidCastException.
            /// </summary>
            public T Get<T>(string fileId) where T : class => (T)this[fileId];
            public void Delete(string fileId) => Remove(fileId);
            public bool Erase(string fileId) => Remove(fileId);
            public void Dispose() { }
        }

        [Fact]
        public void A_report_request_reads_its_uploaded_files_and_rejects_global_reports_for_a_tenant()
        {
            var connection = new Connection { Id = Guid.NewGuid(), DatabaseName = "Sales" };
            var param = new ReportConnectionParam { Id = Guid.NewGuid(), ConnectionId = connection.Id };
            var report = new ReportDefinition { ReportParams = new List<ReportConnectionParam> { param } };
            report.Connections.Add(connection);
            // The id f1 must match the FileId in the JSON body below, so that both the source
            // lookup and ValidateExistingFileId find the file.
            var files = new Files { { "f1", new ExportReportDefinition { ReportDefinition = report } } };
            // The body the dashboard client posts (ImportReportsRequestDTO).
            var request = JsonConvert.DeserializeObject<ExternalImportReportRequest>(
                "{\"Reports\":[{\"FileId\":\"f1\",\"ReportName\":\"Sales\",\"IsGlobal\":true}],\"TenantId\":\"" + Guid.NewGuid() + "\"}");

            var sources = request.GetAllSourceReports(files);
            var error = new ExternalAPIError();
            request.ValidateExistingFileId(error, files);
            // The request has a tenant id and its only report is global, so this check adds the
            // one detail asserted below. ValidateExistingFileId adds none because f1 exists.
            request.ValidateValidImportObjectWhenHaveTenant(error);

            // The connection is marked with its parameter, which the database-mapping check matches by.
            Assert.Equal(param.Id, sources.Single().Connections.Single().ReportParamId);
            // The field path uses the list index and camel-cased property names, so reports[0]
            // points at the single global entry.
            Assert.Equal("reports[0].isGlobal", error.Details.Single().Field);
        }

        [Fact]
        public void A_request_without_its_list_is_reported_as_missing_the_list()
        {
            // An empty object leaves both lists unset, and model validation accepts that, as the
            // empty results show.
            var reports = JsonConvert.DeserializeObject<ExternalImportReportRequest>("{}");
            var dashboards = JsonConvert.DeserializeObject<ExternalImportDashboardRequest>("{}");
            var error = new ExternalAPIError();

            Assert.Empty(reports.ValidateValidModel());
            Assert.Empty(dashboards.ValidateValidModel());
            reports.ValidateRequireImportObject(error);
            dashboards.ValidateRequireImportObject(error);

            // Details keep the order in which the checks ran: reports first, then dashboards.
            Assert.Equal(new[] { "reports", "dashboards" }, error.Details.Select(d => d.Field));
        }
    }
}
