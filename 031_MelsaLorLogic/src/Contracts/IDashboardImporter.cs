/*
 * Declares an importer that turns an exported dashboard into a DashboardDefinition, using a
 * settable ImportContext with the workspace, import and optional tenant.
 */
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ImportManagement;
using MelsaLor.Framework.Models;
using System;

namespace MelsaLor.Logic.Contracts
{
    public interface IDashboardImporter
    {
        ImportContext Context { get; set; }
        DashboardDefinition Import(ExportDashboardDefinition exportedDashboard, ImportWorkspace workspace, Import import, Guid? tenantId);
    }
}
