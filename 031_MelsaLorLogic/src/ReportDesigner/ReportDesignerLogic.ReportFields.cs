using MelsaLor.Core;
using MelsaLor.Logic.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Resource;
using Rhino.Licensing;
using MelsaLor.Licensing.Validator;

namespace MelsaLor.Logic.ReportDesigner
{
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        #region Private

        /// <summary>
        /// Moves relationships out of the available list into the group and recurses on each one
        /// moved; a relationship is linked when it shares a source name (key or value) with the
        /// given one. A null relationship seeds the group with the first available entry, so the
        /// list must not be empty on that call.
        /// </summary>
        private void DetectGroupRelationship(dynamic relationship, List<dynamic> availableRelationships,
            List<Relationship> relationshipGroup)
        {
            var relationshipToRemoves = new List<object>();
            if (relationship == null)
            {
                relationshipToRemoves.Add(availableRelationships[0]);
            }
            else
            {
                relationshipToRemoves.AddRange(availableRelationships.Where(relationshipAvailable => relationshipAvailable.key == relationship.key || relationshipAvailable.key == relationship.value || relationshipAvailable.value == relationship.key || relationshipAvailable.value == relationship.value));
            }
            // Removal happens before recursing, so a deeper call never picks up an entry already
            // placed in the group.
            relationshipToRemoves.ForEach(r => { availableRelationships.Remove(r); });

            foreach (dynamic relationshipToRemove in relationshipToRemoves)
            {
                // The group keeps each entry's relationship member rather than the dynamic wrapper
                // itself.
                relationshipGroup.Add(relationshipToRemove.relationship);
                DetectGroupRelationship(relationshipToRemove, availableRelationships, relationshipGroup);
            }
        }

        private List<ReportFilterField> GetReportFilterFieldDataSources2(ReportDefinition reportDefinition)
        {
            var tenantId = reportDefinition.TenantId;
            // Passed as a factory so the repository is only queried when the cache has no settings
            // for this tenant.
            var getOtherSettings = new Func<OtherSetting>(() => { return advancedSettingLogic.GetOtherSettings(tenantId); });
            var otherSettings = AppCache.Instance.GetOrAddOtherSettings(tenantId, getOtherSettings);
            // The tenant's sort column setting controls how the repository orders the filter
            // fields.
            var reportFilterFields = Repository.GetReportFilterFieldDataSources(reportDefinition, otherSettings.SortColumnNameValue);

            return reportFilterFields;
        }

        private List<ReportFilterField> BuildCalculatedFilterFields(ReportDefinition reportDefinition)
        {
            var ret = new List<ReportFilterField>();

            var calculatedFields = reportDefinition.CalculatedFields;
            // Only simple static values (calculated fields with no expression) become filter fields. They carry no
            // source object or query type, and they are neither visible nor filterable as source
            // fields.
            foreach (var field in calculatedFields.Where(x => !x.IsCalculated))
            {
                ret.Add(new ReportFilterField
                {
                    Id = field.Id,
                    DataType = field.TelteraDataType,
                    SourceFieldName = field.Name,
                    SourceDataObjectName = string.Empty,
                    QuerySourceFieldId = field.Id,
                    QuerySourceType = string.Empty,
                    SourceFieldVisible = false,
                    SourceFieldFilterable = false,
                    SortType = string.Empty,
                    IsCalculated = field.IsCalculated,
                    IsRunningField = field.IsRunningField,
                    IsCompositeField = field.IsCompositeField,
                });
            }
            // Sorted by name, so the caller gets a stable order whatever order the definition
            // stores them in.
            return ret.OrderBy(x=>x.SourceFieldName).ToList();
        }

        private List<ReportField> GetReportFields(ReportDefinition reportDefinition)
        {
            var reportFields = new List<ReportField>();
            // This is a deferred query, so it is evaluated again by Any() and by the call below.
            // Only visible data sources contribute fields.
            var reportDataSorceIDs = reportDefinition.ReportDataSource.Where(x => x.Selected && x.QuerySourceId.HasValue)
                .Select(x => x.QuerySourceId.Value);

            // With no visible data source there is nothing to look up, so an empty list is
            // returned instead of null.
            if (!reportDataSorceIDs.Any())
            {
                return reportFields;
            }

            var getReportFields = GetReportFieldsForSources(reportDefinition.TenantId, reportDataSorceIDs);
            // A null lookup result is treated the same as no fields.
            if (getReportFields == null)
            {
                return reportFields;
            }

            reportFields.AddRange(getReportFields);
            // Deferred as well. Any() and the projection below each enumerate the definition's
            // dynamic fields again.
            var dynamicColumns = reportDefinition.DynamicQuerySourceFields
                .Where(x => x.QuerySource?.Type == QuerySourceType.StoredProcedure);

            if (dynamicColumns.Any())
            {
                // Distinct, so a stored procedure with many dynamic columns is listed only once.
                var dynamicRDSIds = dynamicColumns.Select(x => x.QuerySourceId).Distinct().ToList();
                var dynamicRFFilterSourceIds =
                    reportDefinition.ReportFilter.FilterFields.Where(x => x.QuerySourceType == QuerySourceType.StoredProcedure)
                        .Select(x => x.QuerySourceFieldId)
                    .ToList();
                //Removed all static columns (column which has Type = DataSourceType.StoredProcedure.ToString()) in report columns
                var removedCount = reportFields.RemoveAll(x => x.QuerySourceType == QuerySourceType.StoredProcedure);
                // Taken after the static columns are removed, so it reflects only the remaining
                // fields.
                var existingFieldIds = reportFields.Select(x => (Guid?)x.FieldId).Distinct().ToList();

                // Each dynamic column becomes a report field that keeps its own Id as the field id
                // and points at its stored procedure through QuerySourceId.
                var dynamicReportFields = dynamicColumns.Select(col => new ReportField(col)
                                                {
                                                    QuerySourceType = QuerySourceType.StoredProcedure
                                                });

                reportFields.AddRange(dynamicReportFields);
            }

            // Only active relationships add extra fields.
            var relationhips = reportDefinition.ReportRelationship.Where(x => x.State == EntityState.Active);
            foreach (var relationship in relationhips)
            {
                // Matches against the list as fetched, not against reportFields. Columns removed
                // by the stored procedure step above can still match here.
                var filteredColumns = getReportFields
                    .Where(x =>
                        x.QuerySourceId == relationship.ForeignQuerySourceId && x.FieldName == relationship.ForeignFieldName
                    );
                // Skipped when the foreign side of the relationship names no fetched column.
                if (!filteredColumns.Any()) continue;

                // Each match becomes a hidden copy tied to the relationship through RelationshipId,
                // so the same column reached through two relationships yields two distinct fields. For example, Alias "Orders", type
                // "Table", source field "CustomerId", join side "Customers" and "Id" give the alias
                // "Orders Table CustomerId Customers Id".
                var mergedColumns = filteredColumns.Select(
                            x => new ReportField(x)
                            {
                                RelationshipId = relationship.Id,
                                FieldNameAlias = $"{x.FieldNameAlias} {x.QuerySourceType} {x.FieldName} {relationship.JoinQuerySourceName} {relationship.JoinFieldName}",
                                QuerySourceAlias = $"{x.FieldNameAlias} {x.QuerySourceType} {relationship.JoinQuerySourceName} {relationship.JoinFieldName}",
                                Visible = false,
                                Filterable = x.Filterable,
                                SortIndex = x.SortIndex,
                            }
                        );
                reportFields.AddRange(mergedColumns);
            }

            return reportFields;
        }

        private void CopyCategory(ReportDefinition reportDefinition, ReportDefinition templateDefinition)
        {
            // Category and subcategory are copied together, so the report always lands in the
            // template's exact place in the category tree.
            reportDefinition.Category = templateDefinition.Category;
            reportDefinition.SubCategory = templateDefinition.SubCategory;
        }
        #endregion

    }
}
