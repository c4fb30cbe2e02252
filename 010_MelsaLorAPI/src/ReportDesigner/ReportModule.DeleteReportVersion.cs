/*
 * Reads a report id and version from the route parameters, passes them to the report designer
 * logic to delete that version, and returns the logic's result as a JSON response.
 */
using System;
using Nancy;
using MelsaLor.API.Helper;
using MelsaLor.API.Commands;
using Nancy.ModelBinding;
using Teltera.AdHoc;
using Teltera.AdHoc.Grouping;
using Teltera.AdHoc.REPORT_ENTITY_HIERARCHY;
using MelsaLor.Logging;
using Teltera.AdHoc.Data;
using MelsaLor.Framework.Models;
using MelsaLor.Core.NTier.Export;
using Teltera.AdHoc.Datasources;
using MelsaLor.Logic.Contracts;
using MelsaLor.Logic;
using MelsaLor.Framework;
using MelsaLor.Framework.Exceptions;
using Nancy.Responses;
using Teltera.AdHoc.RDL;
using MelsaLor.SystemRepository.RDBMS.Common.Models;
using MelsaLor.API.CQRS.ReportDesigner;
using MelsaLor.API.CQRS;
using MelsaLor.API.CQRS.ReportDesigner.QueryRequest;
using MelsaLor.API.CQRS.AdhocDesigner.QueryResult;
using MelsaLor.Utility;

namespace MelsaLor.API.ReportDesigner
{
    public partial class ReportModule : TelteraModule
    {
        private dynamic DeleteReportVersion(dynamic parameters)
        {
            // An absent or empty reportId becomes null; any other text must be a valid Guid, or
            // Guid.Parse throws.
            var reportId = string.IsNullOrEmpty(parameters.reportId) ? null : Guid.Parse(parameters.reportId);
            // An empty version falls back to 0, while text such as "3" parses to 3 and non-numeric
            // text makes int.Parse throw.
            var version = string.IsNullOrEmpty(parameters.version) ? 0 : int.Parse(parameters.version);

            return JsonUtcResult.CreateResponse(reportDesignerLogic.DeleteReportVersion(reportId, version));
        }
    }
}
