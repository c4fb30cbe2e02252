/*
 * Declares the copy console contract: loading a report or dashboard into a WorkspaceDetailConsole,
 * validating source, destination and data consistency, copying reports or dashboards, and updating
 * sub-report settings per tenant. The validation methods answer with lists of strings, and both
 * copy methods return a CopyStatus list.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.CopyConsole;
using MelsaLor.Framework.Models.ReportDesigner;
using System;
using System.Collections.Generic;

namespace MelsaLor.Logic.Contracts
{
    public interface ICopyConsoleLogic
    {
        InputWorkspace GetDataInSourceForValidation(InputWorkspace inputWorkspace);
        List<string> ValidateDataConsistent(InputWorkspace inputWorkspace);
        List<string> ValidateSource(InputWorkspace inputWorkspace);
        WorkspaceDetailConsole LoadReport(Guid reportKey);
        DataSourceConnections GetSourceConnections(ReportDefinition reportDefinition);
        /// <summary>
        /// CopyReport takes a CategoryType with the workspace, while CopyDashboard takes only the
        /// workspace.
        /// </summary>
        List<CopyStatus> CopyReport(WorkspaceDetailConsole workspace, CategoryType categoryType);
        List<UpdateSubReportStatus> UpdateSubReportSettingForTenant(UpdateSubReportInput data);
        List<string> ValidateDestination(List<DestinationTenant> data);
        List<CopyStatus> CopyDashboard(WorkspaceDetailConsole workspace);
        List<ReportDefinition> GetReportDefinitions(List<ReportKey> reportKeys);
        WorkspaceDetailConsole LoadDashboard(LoadDashboard data);
    }
}
