using MelsaLor.API.Common;
using MelsaLor.API.Extensions;
using MelsaLor.API.Helper;
using MelsaLor.API.Mapper;
using MelsaLor.API.Model.Request;
using MelsaLor.API.Model.Response;
using MelsaLor.Framework;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Extensions;
using MelsaLor.Framework.Factories;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.FilterDataSource;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Provider;
using MelsaLor.Logic.Contracts;
using MelsaLor.Logic.Extensions;
using Nancy;
using Nancy.ModelBinding;
using Nancy.Responses;
using System;
using System.Collections.Generic;

namespace MelsaLor.API.ReportDesigner
{
    /// <summary>
    /// Represents Nancy module for report designer related endpoints
    /// </summary>
    public partial class ReportModule : TelteraModule
    {
        /// <summary>
        /// Returns the information of a report, optionally at a given version
        /// </summary>
        private object GetReportInformationResponse(Guid? reportId, int? version)
        {
            return JsonUtcResult.CreateResponse(reportDesignerLogic.GetReportInformation(reportId, version), HttpStatusCode.OK);
        }

        /// <summary>
        /// Returns whether the filters of a report are valid
        /// </summary>
        private object ValidateFilterResponse(Guid? reportId)
        {
            // reportId.Value throws InvalidOperationException when reportId is null, so this
            // handler needs a report id even though the parameter is nullable.
            return Response.AsJson<bool>(reportDesignerLogic.ValidateFilter(reportId.Value), HttpStatusCode.OK);
        }

        /// <summary>
        /// Returns a page of the history of a report
        /// </summary>
        private object LoadReportHistoryResponse(ReportHistoryPagedRequest param)
        {
            return JsonUtcResult.CreateResponse(reportDesignerLogic.LoadReportHistory(param), HttpStatusCode.OK);
        }

        /// <summary>
        /// Returns a report version, reading the report id and version from the route parameters
        /// </summary>
        private object GetReportVersionResponse(dynamic parameters, Guid masterReportId, bool inheritMasterReportFilter)
        {
            // Both parameters are dynamic, so the ternaries and parsing bind at run time. A
            // missing or empty reportId yields a null reportId rather than a Guid, and a non-empty
            // value that is not a GUID makes Guid.Parse throw a FormatException.
            dynamic reportId = !string.IsNullOrEmpty(parameters.reportId) ? Guid.Parse(parameters.reportId) : null;
            // A missing or empty version becomes 0, and any non-numeric text makes int.Parse
            // throw. For example, a route value of "3" gives version 3.
            dynamic version = !string.IsNullOrEmpty(parameters.version) ? int.Parse(parameters.version) : 0;

            // Because reportId and version are dynamic, the GetReportVersion overload is chosen at
            // run time from their actual values.
            return JsonUtcResult.CreateResponse(reportDesignerLogic.GetReportVersion(reportId, version, masterReportId, inheritMasterReportFilter));
        }

        /// <summary>
        /// Returns a report version with overriding filter values and operators
        /// </summary>
        private object GetReportVersionWithFiltersResponse(dynamic reportId, dynamic version, Guid? masterReportId, bool inheritMasterReportFilter,
            Dictionary<string, string> overridingFilterValue, Dictionary<string, Guid> overridingFilterOperator)
        {
            // The overriding dictionaries are keyed by string; the operators map to Guid values
            // while the filter values stay strings.
            return JsonUtcResult.CreateResponse(reportDesignerLogic.GetReportVersion(reportId, version, masterReportId, inheritMasterReportFilter, overridingFilterValue, overridingFilterOperator));
        }
    }
}
