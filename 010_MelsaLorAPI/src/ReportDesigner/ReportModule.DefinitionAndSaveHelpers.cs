/*
 * Exposes report-designer lookups, filter validation and saving as HTTP handler helpers that
 * delegate to reportDesignerLogic. Most helpers wrap the logic result in a JSON response with
 * status OK. SaveReportDefinition instead returns the save result object itself.
 */
using MelsaLor.API.Helper;
using MelsaLor.Logic.Contracts;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utils;
using MelsaLor.Logic;
using MelsaLor.Resource;
using Nancy;
using Nancy.ModelBinding;
using System;
using MelsaLor.Framework.Models.Authentication;
using MelsaLor.Framework.Models.Core;
using MelsaLor.Logic.Proxy.ImplementationBasedInterfaces;
using MelsaLor.Framework.Extensions;
using MelsaLor.Framework.Constants;
using MelsaLor.SystemRepository;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.API.ReportDesigner
{
    public partial class ReportModule : TelteraModule
    {
        private object GetCrossFilteringReportPartIds(dynamic parameters)
        {
            // Guid.Parse throws on a missing or malformed id, so a bad route value fails before
            // the logic call.
            Guid id = Guid.Parse(parameters.id);
            return JsonUtcResult.CreateResponse(reportDesignerLogic.GetCrossFilteringReportPartIds(id), HttpStatusCode.OK);
        }

        private object ValidateAggregatedFilterFields(dynamic parameters, Guid masterReportId, bool inheritMasterReportFilter)
        {
            // A missing or empty reportId becomes null rather than failing in Guid.Parse. For
            // example, "" gives null.
            var reportId = !string.IsNullOrEmpty(parameters.reportId) ? Guid.Parse(parameters.reportId) : null;
            return JsonUtcResult.CreateResponse(reportDesignerLogic.ValidateReportFilterContainedAggregatedAndNonAggregatedFilterFields(reportId, masterReportId, inheritMasterReportFilter));
        }

        private object GetReportDefinitionsBySources(Guid[] sources)
        {
            return JsonUtcResult.CreateResponse(reportDesignerLogic.GetReportDefinitionsBySourceId(sources), HttpStatusCode.OK);
        }

        private object GetReportPartDefinitionsBySources(Guid[] sources)
        {
            return JsonUtcResult.CreateResponse(reportDesignerLogic.GetReportPartDefinitionsBySourceId(sources), HttpStatusCode.OK);
        }

        private object SaveReportDefinition(ReportSavingParameter reportParameter, bool saveAsDraft)
        {
            Guid? tenantId = reportParameter.ReportKey?.TenantId;
            // The report's tenant is taken from its key, so a null ReportKey leaves the report
            // with a null TenantId.
            reportParameter.Report.TenantId = tenantId;
            bool notSavingReport = !reportParameter.IsSavingReport;

            // The draft branch passes fixed flags plus notSavingReport. The normal branch forwards
            // SaveAs and InsertWithAssignedId from the request and passes false as the last
            // argument.
            ReportSavingResult result = saveAsDraft
                ? reportDesignerLogic.SaveReport(reportParameter.ReportKey, reportParameter.Report, reportParameter.Section, tenantId, true, false, reportParameter.IgnoreCheckChange, false, true, reportParameter.OverrideCalculatedFields, notSavingReport)
                : reportDesignerLogic.SaveReport(reportParameter.ReportKey, reportParameter.Report, reportParameter.Section, tenantId, false, reportParameter.SaveAs, reportParameter.IgnoreCheckChange, reportParameter.InsertWithAssignedId, true, reportParameter.OverrideCalculatedFields, false);

            // Success is set to true on whatever SaveReport returns without throwing.
            result.Success = true;
            return result;
        }
    }
}
