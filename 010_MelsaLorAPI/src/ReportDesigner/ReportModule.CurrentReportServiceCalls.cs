/*
 * Nancy route handlers for the current report parse route parameters into nullable values, then
 * run their work through ExecuteInMornitoringContext and resolve ICurrentReportService inside the
 * callback. SaveReport passes the raw request body to the service to save. AddFilter first loads a
 * report definition, then applies a filter read from the body.
 */
using MelsaLor.CacheProvider;
using MelsaLor.CacheProvider.CacheData.ReportViewer;
using MelsaLor.Framework.Authorization.Contexts.AuthenticationResults;
using MelsaLor.Framework.Models.DataContract;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Repositories;
using MelsaLor.Framework.Services;
using MelsaLor.Logic.ReportDesigner.Common;
using MelsaLor.Logic.RevisionHistory;
using MelsaLor.Logic.Security;
using MelsaLor.Logging;
using MelsaLor.Resource;
using Nancy;
using System;

namespace MelsaLor.API.ReportDesigner
{
    public partial class ReportModule : TelteraModule
    {
        #region Private methods
        private object SaveReport(dynamic parameters)
        {
            // An empty tenantId gives a null tenant, while non-GUID text makes Guid.Parse throw
            // before the monitoring context starts.
            Guid? tenantId = string.IsNullOrEmpty(parameters.tenantId) ? null : Guid.Parse(parameters.tenantId);

            return this.ExecuteInMornitoringContext(false, tenantId, () =>
                {
                    var currentReportService = obServiceFactory.ResolveService<ICurrentReportService>();
                    // Context values come from the service itself here, whereas AddFilter reads
                    // them from ClientContext.
                    var result = currentReportService.SaveReport(
                        tenantId,
                        currentReportService.GetContextValues(),
                        Request.Body
                    );

                    return result;
                }
            );
        }

        private object AddFilter(dynamic parameters)
        {
            Guid? id = string.IsNullOrEmpty(parameters.reportId) ? null : Guid.Parse(parameters.reportId);
            // A missing version and the literal text "null" both give no version; otherwise "3"
            // becomes 3, and non-numeric text throws.
            int? version = (parameters.version == null
                || parameters.version.Value == "null")
                ? null
                : Convert.ToInt32(parameters.version?.Value);

            return ExecuteInMornitoringContext(
                true, id, () =>
                {
                    var contextValues = ClientContext.ContextValues;
                    var currentReportService = obServiceFactory.ResolveService<ICurrentReportService>();
                    var request = this.Request;
                    // The definition for this id and version is loaded first, so AddFilter
                    // receives that definition rather than the id.
                    var filtered = currentReportService.GetReportDefinition(contextValues, id, version);
                    var result = currentReportService.AddFilter(
                        contextValues,
                        filtered,
                        request.Body
                    );

                    return result;
                }
            );
        }
        #endregion
    }
}
