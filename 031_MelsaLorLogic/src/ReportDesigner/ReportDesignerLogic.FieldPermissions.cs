/*
 * Private helpers of the report designer logic that raise model errors, shape report parts into
 * lightweight objects ordered by id, group report functions by data type, and strip query-source
 * and filter fields that the current user's roles cannot reach. The two permission methods return
 * at once for holders of the full report-and-dashboard access role. Otherwise they fetch the
 * accessible field ids for the current user's roles and remove everything else in place, so
 * callers work with the trimmed lists afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Contracts;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Core.QueryEngine;
using Newtonsoft.Json.Linq;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models;
using System.Linq.Expressions;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Licensing;
using MelsaLor.Logic.Authorization;
using Newtonsoft.Json;

namespace MelsaLor.Logic.ReportDesigner
{
    public partial class ReportDesignerLogic : BusinessLogicBase, Contracts.IReportDesignerLogic
    {
        #region System Logic

        /// <summary>
        /// Wraps one key and one message into a TelteraModelException, so each call reports exactly
        /// one model error.
        /// </summary>
        private void ThrowModelError(string key, string reason)
        {
            throw new TelteraModelException(new ModelErrors { Errors = new List<ModelError>() { new ModelError() { Key = key, Messages = new List<string>() { reason } } } });
        }

        private List<object> GetReportPartsBelongToReport(Framework.Models.ReportDesigner.ReportDefinition report)
        {
            var reportParts = new List<object>();
            foreach (var reportPart in report.ReportPart)
            {
                // Each part becomes an anonymous object with id, title, the string name of its
                // content type, width and height.
                var item = new
                {
                    id = reportPart.Id,
                    title = reportPart.Title,
                    type = reportPart.ReportPartContent.Type.ToString(),
                    width = reportPart.Width,
                    height = reportPart.Height
                };
                reportParts.Add(item);
            }

            // Anonymous types do not implement IComparable, so parts are ordered by their id.
            return reportParts.OrderBy(x => ((dynamic)x).id).ToList();
        }

        private Dictionary<string, List<ReportFunction>> GetFunctionsByDataType(ReportFunctionMode mode, Guid? reportId)
        {
            // Only these six data types get entries, and each one triggers its own
            // GetFunctionByDataType lookup.
            var dataTypes = new List<string>() { AdHocDataType.Integer, AdHocDataType.DateTime, AdHocDataType.Date, AdHocDataType.Time, AdHocDataType.Bool, AdHocDataType.String };

            var result = new Dictionary<string, List<ReportFunction>>();

            foreach (var dataType in dataTypes)
            {
                result.Add(dataType, GetFunctionByDataType(mode, dataType, reportId));
            }

            return result;
        }

        private void ApplyFieldPermissions(List<ReportQuerySource> querySources, bool isContainReportJoin = false)
        {
            if (AuthorizationService.HasFullReportAndDashboardAccessRole()) return;
            
            var availableTableIds = new List<Guid>();
            var availableViewIds = new Dictionary<Guid, List<Guid>>();

            // Without report joins, one flat list of accessible field ids applies to every source.
            // With joins, ids are looked up by query source id instead.
            if (!isContainReportJoin)
            {
                availableTableIds = PermissionUtil.GetAccessibleFieldIds(UserContext.Current?.Roles) ?? new List<Guid>();
            }

            else
            {
                availableViewIds = PermissionUtil.GetAccessibleQuerySourceFieldsId(UserContext.Current?.Roles) ?? new Dictionary<Guid, List<Guid>>();
            }
            foreach (var querySource in querySources)
            {
                // A null Fields list is replaced with an empty one, so the loop and RemoveAll
                // below can run on every source.
                querySource.Fields = querySource.Fields ?? new List<QuerySourceField>();
                // In join mode, a source missing from the map gets an empty list, so all of its
                // fields that have no ReportId get marked inaccessible.
                var availableFieldIds = isContainReportJoin ? availableViewIds.ContainsKey(querySource.Id) ? availableViewIds[querySource.Id] : new List<Guid>() : availableTableIds;
                foreach (var field in querySource.Fields)
                {
                    // Fields that carry a ReportId are not checked against the accessible ids
                    // here.
                    if (!field.ReportId.HasValue)
                    {
                        if (!availableFieldIds.Any(id => id == field.Id))
                        {
                            field.Inaccessible = true;
                        }
                    }  
                }
                querySource.Fields.RemoveAll(field => field.Inaccessible);
            }
            // A source stays only if it still has a regular field or a calculated field. For
            // example, a source whose three fields were all removed and that has no calculated
            // fields is dropped.
            querySources.RemoveAll(source => (source.Fields == null || source.Fields.Count == 0) && (source.CalculatedFields == null || source.CalculatedFields.Count == 0));
        }

        private void RemoveUnauthorizedFilterFields(List<ReportFilterField> filterFields)
        {
            if (AuthorizationService.HasFullReportAndDashboardAccessRole()) return;

            var accessibleFieldIds = PermissionUtil.GetAccessibleFieldIds(UserContext.Current?.Roles);
            accessibleFieldIds = accessibleFieldIds ?? new List<Guid>();
            // Filter fields are checked only against the flat accessible-id list. If the lookup
            // returns null, every filter field is removed.
            filterFields.RemoveAll(field => !accessibleFieldIds.Any(id => id == field.Id));
        }

        #endregion
    }
}
