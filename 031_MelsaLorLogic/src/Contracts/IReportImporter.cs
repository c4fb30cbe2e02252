/*
 * Declares an importer with a settable ImportContext that imports one ReportDefinition against a
 * workspace, an Import record and an optional tenant, with alwaysOverride defaulting to false.
 */
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ImportManagement;
using MelsaLor.Framework.Models.ReportDesigner;
using System;
using System.Collections.Generic;

namespace MelsaLor.Logic.Contracts
{
    public interface IReportImporter
    {
        ImportContext Context { get; set; }

        ReportDefinition Import(ReportDefinition report, ImportWorkspace workspace, Import import, Guid? tenantId,
            bool alwaysOverride = false);
        void UpdateReportParams(ReportDefinition report, Dictionary<Guid, ImportMapping> reportMappings);
    }
}
