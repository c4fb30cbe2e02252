/*
 * Checks a batch of imported reports or dashboards for duplicates and records each clash in the
 * passed ModelErrors instead of throwing. ValidateCommonRules groups the items three times: by
 * Name, by Id and by a non-null SourceId, each combined with category, path, parent, creator,
 * sharing type and export flag. It then compares each item's Id and SourceId with the ReferenceId
 * of the given definitions. The items are dynamic, so member access is resolved at run time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using MelsaLor.Core.Utility;
using MelsaLor.Exporting;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Logging;
using MelsaLor.Logic.Contracts;
using MelsaLor.Resource;
using MelsaLor.Utility;
using Newtonsoft.Json;

namespace MelsaLor.Logic.ImportManagement
{
    public partial class ImportManagementLogic : BusinessLogicBase, IImportManagementLogic
    {
        #region ValidateCommonRules

        private void ValidateCommonRules(string type, List<dynamic> reportOrDashboards, List<dynamic> definitions, ModelErrors modelErrors)
        {
            // This changes the caller's objects. None of the checks below read ReportDefinition.
            reportOrDashboards.ForEach(r => r.ReportDefinition = null);
            // The anonymous-type key compares all seven members by value. Two items both named
            // "Sales" but with different Creator values fall into separate groups, so they are not
            // reported.
            var dupNameIds = reportOrDashboards.GroupBy(x => new {x.Name, x.Category, x.Fullpath, x.ParentId, x.Creator, x.SharingType, x.ExportDisabled}).ToList();
            for (int i = 0; i < dupNameIds.Count; i++)
            {
                var duplicationIds = dupNameIds[i];
                // The index i counts every group, including groups with one item, so the numbers
                // seen in error sources can skip values.
                string source = string.Format("Validate {0} - #{1}", type, i);
                if (duplicationIds.Count() > 1)
                {
                    foreach (var dupId in duplicationIds)
                    {
                        // Each member of a duplicate group gets two errors, one per suffix. Three
                        // items sharing a key therefore produce six errors.
                        modelErrors.AddError(string.Format("{0} {1}.{2}", type, dupId.Name.Value, "dupName"), Messages.ImportDuplicationName, source);
                        modelErrors.AddError(string.Format("{0} {1}.{2}", type, dupId.Name.Value, "dup(Id,SourceId)"), Messages.ImportDuplicationName, source);
                    }
                }
            }

            // This is the same check keyed on Id instead of Name, and it uses the Id/SourceId
            // message.
            var dupIds = reportOrDashboards.GroupBy(x => new { x.Id, x.Category, x.Fullpath, x.ParentId, x.Creator, x.SharingType, x.ExportDisabled }).ToList();
            for (int i = 0; i < dupIds.Count; i++)
            {
                var duplicationIds = dupIds[i];
                string source = string.Format("{0} duplicated Id or sourceId #{1}", type, i);

                if (duplicationIds.Count() > 1)
                {
                    foreach (var dupId in duplicationIds)
                    {
                        modelErrors.AddError(string.Format("{0} {1}.{2}", type, dupId.Name.Value, "dupName"), Messages.ImportDuplicationReportIdOrSourceId, source);
                        modelErrors.AddError(string.Format("{0} {1}.{2}", type, dupId.Name.Value, "dup(Id,SourceId)"), Messages.ImportDuplicationReportIdOrSourceId, source);
                    }
                }
            }

            // Items without a SourceId are left out here, so they are never grouped together
            // on a missing SourceId.
            var dupSourceIds = reportOrDashboards.Where(x => x.SourceId != null).GroupBy(x => new { x.SourceId, x.Category, x.Fullpath, x.ParentId, x.Creator, x.SharingType, x.ExportDisabled }).ToList();
            for (int i = 0; i < dupSourceIds.Count; i++)
            {
                var duplicationIds = dupSourceIds[i];
                string source = string.Format("{0} duplicated sourceId #{1}", type, i);

                if (duplicationIds.Count() > 1)
                {
                    foreach (var dupId in duplicationIds)
                    {
                        modelErrors.AddError(string.Format("{0} {1}.{2}", type, dupId.Name.Value, "dupName"), Messages.ImportDuplicationReportIdOrSourceId, source);
                        modelErrors.AddError(string.Format("{0} {1}.{2}", type, dupId.Name.Value, "dup(Id,SourceId)"), Messages.ImportDuplicationReportIdOrSourceId, source);
                    }
                }
            }
            
            foreach (var id in reportOrDashboards)
            {
                // A definition counts as a clash only when its ReferenceId is non-empty and equals
                // the item's Id or SourceId. These errors carry a null source.
                if (definitions.Any(x => !string.IsNullOrEmpty(x.ReferenceId) && (x.ReferenceId == id.Id || x.ReferenceId == id.SourceId || (id.SourceId != null && x.ReferenceId == id.SourceId))))
                {
                    modelErrors.AddError(string.Format("{0} {1}.{2}", type, id.Name.Value, "dupName"), Messages.ImportDuplicationName, null);
                    modelErrors.AddError(string.Format("{0} {1}.{2}", type, id.Name.Value, "dup(Id,SourceId)"), Messages.ImportDuplicationName, null);
                }
            }
        }

        #endregion

    }
}
