/*
 * Helper steps the report designer uses to build a report's relationship list.
 * LoadReportDefinition picks the report definition, which is the draft, the saved report or a
 * generated one. When an extra connection table is unselected, it drops that table's relationships
 * and saves the result as a draft. It then adds the definition's extra-connection relationships to
 * the caller's list, and AppendReportRelationships can add repository relationships to the same
 * list. OrderRelationships and FilterRelationshipsByCriteria reset, sort and filter relationships
 * in place, changing both the request and the relationship objects they are given. The other
 * methods read calculated-field expressions, parse filter dates and copy table aliases onto
 * relationships and their key joins.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Web;
using MelsaLor.Core.CalculatedFields;
using MelsaLor.Core.QueryEngine;
using MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Contracts;
using MelsaLor.Resource;

namespace MelsaLor.Logic.ReportDesigner
{
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        #region Secondary Methods

        /// <summary>
        /// Determine if the ReportField is a placeholder for a calculated field.
        /// </summary>
        /// <param name="queryTreeContext">QueryTreeContext</param>
        /// <param name="field">ReportField</param>
        /// <param name="expression">out Expression</param>
        /// <returns>True if ReportField is a placeholder for a calculated field. Else False</returns>
        private bool IsExpressionEmpty(QueryTreeBuilderContext queryTreeContext, ReportField field, out string expression)
        {
            // An unknown FieldId yields a new, empty QuerySourceField, so the lookup never fails
            // for fields missing from the context.
            var fieldItem = queryTreeContext.AllQuerySourceFields.GetValueOrDefault(field.FieldId, new QuerySourceField());
            // The assignment inside the call sets the out value in every case; the result is true
            // exactly when the field carries an expression.
            return !string.IsNullOrEmpty(expression = fieldItem.Expression);
        }

        /// <summary>
        /// Each format is tried in turn with the invariant culture, and the first that fits wins;
        /// if none fits the result is false and date is left as default(DateTime).
        /// </summary>
        private bool TryParseDateValue(FilterItem filterItem, out DateTime date)
        {
            // Check for different production fomat
            return DateTime.TryParseExact(filterItem.Value, Constant.InFilterDateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ||
                DateTime.TryParseExact(filterItem.Value, Constant.PostgreSqlDateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ||
                DateTime.TryParseExact(filterItem.Value, Constant.FullCultureDateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ||
                DateTime.TryParseExact(filterItem.Value, Constant.FullCultureDateFormat24h, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ||
                DateTime.TryParseExact(filterItem.Value, Constant.PostgreSqlDateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
        }

        /// <summary>
        /// Returns the definition whose relationships the designer works on, fills
        /// extraRelationships with its extra-connection relationships, and sets sendDraft to true
        /// when it had to save a trimmed draft.
        /// </summary>
        private ReportDefinition LoadReportDefinition(RelationshipPagedRequest request,
            List<Relationship> extraRelationships, ref bool sendDraft)
        {
            // Only the first query source marked as an extra connection table is considered.
            var extraTableQuerySource =
                request.QuerySources.FirstOrDefault(q => q.IsExtraConnectionTable);
            ReportDefinition result = null;

            var reportKey = new ReportKey() { Key = request.ObjectId };
            // Without a user or tenant in the context, the draft is saved under Guid.Empty.
            var curUserId = UserContext.Current?.CurrentUser?.Id ?? Guid.Empty;
            var tenantId = UserContext.Current?.CurrentTenant?.Id ?? Guid.Empty;

            if (extraTableQuerySource != null)
            {
                // A selected extra table needs no change here, so the generated definition below
                // is used.
                if (!extraTableQuerySource.Selected)
                {
                    var hasReportDraft = true;
                    // A draft is preferred to the saved report, and hasReportDraft later decides
                    // between updating and inserting the draft.
                    result = GetReportAsDraft(reportKey.Key.Value);

                    if (result == null)
                    {
                        hasReportDraft = false;
                        // The result's ReportRelationship is read below without a null check, so
                        // the report must exist here.
                        result = Repository.GetReport(reportKey.Key.Value, GetTenantReportParams);
                    }

                    // Matches the relationships that join the unselected extra table by its query
                    // source id.
                    var unselectedExtraRelationship = result.ReportRelationship.Where(x =>
            x.IsExtraConnectionTable && extraTableQuerySource.QuerySourceId == x.ExtraTableQuerySourceId).ToList();

                    if (unselectedExtraRelationship.Any())
                    {
                        unselectedExtraRelationship.ForEach(x => x.IsDeleted = true);
                        // Contains compares list entries, so exactly the matched relationships are
                        // removed from the definition.
                        result.ReportRelationship.RemoveAll(x => unselectedExtraRelationship.Contains(x));
                        result.ReportRelationship.ForEach(x => x.Connection = null);

                        // Because sendDraft is passed by ref, the caller learns that the returned
                        // definition differs from the saved report.
                        sendDraft = true;
                        if (hasReportDraft)
                        {
                            Repository.UpdateReportAsDraft(reportKey, result, tenantId, curUserId);
                        }
                        else
                        {
                            Repository.InsertReportAsDraft(reportKey, result, tenantId, curUserId);
                        }
                    }
                }
            }

            // If the extra table is unselected but nothing was removed, the loaded draft or report
            // is returned as is; only otherwise is the definition generated.
            result = result ??
                     GetReportDefinition(reportKey, false, false, string.Empty);

            if (result != null)
            {
                // The caller's list is appended to, not replaced, so entries already in it stay.
                extraRelationships.AddRange(result.ReportRelationship.Where(r => r.IsExtraConnectionTable));
            }

            return result;
        }

        /// <summary>
        /// Copies each relationship's category alias, looked up by table name, onto the
        /// relationship and all its key joins, as both left and right alias.
        /// </summary>
        private void CollectRelationshipKeyJoins(List<Relationship> relationships)
        {
            var relationshipDictionary = GetRelationshipCategories(relationships);

            // With no categories, aliases stay as they are and no reset is done.
            if (relationshipDictionary != null && relationshipDictionary.Count > 0)
            {
                relationships.ForEach(r =>
                {
                    // Relationships whose table has no category keep their own aliases.
                    if (relationshipDictionary.ContainsKey(r.TableName))
                    {
                        r.LeftAlias = r.RightAlias = relationshipDictionary[r.TableName];
                        r.RelationshipKeyJoins.ForEach(rk =>
                        {
                            rk.LeftAlias = rk.RightAlias = relationshipDictionary[r.TableName];
                        });
                    }
                });

                // The reset runs once over the key joins of every relationship, after the aliases
                // above are set.
                OlapCreationHelper.ResetRelationshipAlias(relationships.SelectMany(r => r.RelationshipKeyJoins).ToList());
            }
        }

        /// <summary>
        /// Adds extra-connection relationships from the repository to extraRelationships, but only
        /// when the request says the selected data sources changed.
        /// </summary>
        private void AppendReportRelationships(RelationshipPagedRequest request,
            List<Relationship> extraRelationships, ReportDefinition draftReportDefinition)
        {
            if (!request.SelectedDataSourceChanged) return;

            // A new request with no criteria, no sort orders, no single query source and PageSize
            // -1, carrying over the sources, tenant and page index.
            var pagedRequest = new RelationshipPagedRequest()
            {
                Criteria = new List<SearchCriteria>(),
                PageIndex = request.PageIndex,
                PageSize = -1,
                QuerySourceId = null,
                QuerySources = request.QuerySources,
                SortOrders = new List<SortOrder>(),
                TenantId = request.TenantId
            };

            var allRelationShips = Repository.GetReportRelationships(pagedRequest).Result;

            if (draftReportDefinition != null)
            {
                // With a draft, extra-connection rows from the repository are dropped.
                allRelationShips = allRelationShips.Where(r => !r.IsExtraConnectionTable)
                    .ToList();

                // Collects every query source id the draft uses: parent and child of each
                // relationship and both sides of each key join.
                var allKeyJoins = draftReportDefinition.ReportRelationship
                    .SelectMany(r => r.RelationshipKeyJoins);

                var allQuerySourceId = new List<Guid>();

                allQuerySourceId.AddRange(draftReportDefinition.ReportRelationship
                    .Select(r => r.ParentQuerySourceId));
                allQuerySourceId.AddRange(draftReportDefinition.ReportRelationship
                    .Select(r => r.ChildQuerySourceId));
                // Value requires every key join in the draft to have both query source ids set, or
                // an InvalidOperationException is thrown.
                allQuerySourceId.AddRange(allKeyJoins
                    .Select(r => r.LeftQuerySourceId.Value));
                allQuerySourceId.AddRange(allKeyJoins
                    .Select(r => r.RightQuerySourceId.Value));

                allQuerySourceId = allQuerySourceId.Distinct().ToList();

                var relationshipsNotExistInDraft = new List<Relationship>();

                foreach (var relationship in allRelationShips)
                {
                    // Keeps only repository relationships that IsRelationshipInSources does not
                    // find among the draft's query source ids.
                    if (!IsRelationshipInSources(relationship, allQuerySourceId))
                    {
                        relationshipsNotExistInDraft.Add(relationship);
                    }
                }

                allRelationShips = relationshipsNotExistInDraft;
            }

            extraRelationships.AddRange(allRelationShips.Where(r => r.IsExtraConnectionTable));
        }

        /// <summary>
        /// Two relationships count as the same when their Id values match; no other field is
        /// compared.
        /// </summary>
        private bool ContainsRelationship(Relationship relationship, List<Relationship> relationships)
        {
            return relationships.Any(r => r.Id == relationship.Id);
        }

        /// <summary>
        /// Clears the per-request state of each relationship and order entry, then sorts the
        /// relationships by the SortOrder of their matching order entry.
        /// </summary>
        private List<Relationship> OrderRelationships(RelationshipPagedRequest request,
            List<Relationship> relationships)
        {
            request.RelationshipOrders = request.RelationshipOrders ?? new List<RelationshipOrder>();

            // Every order entry starts unselected with Index -1.
            request.RelationshipOrders.ForEach(r =>
               {
                   r.IsSelected = false;
                   r.Index = -1;
               });

            // Keys and the Select, Where and GroupBy counts are cleared on each relationship
            // given, not on copies.
            relationships.ForEach(r =>
               {
                   r.ChildKeys.Clear();
                   r.ParentKeys.Clear();
                   r.Select = 0;
                   r.Where = 0;
                   r.GroupBy = 0;
               });

            var maxSortOrder = 0;

            if (request.RelationshipOrders.Any())
            {
                // New sort orders are numbered after the largest existing one.
                maxSortOrder = request.RelationshipOrders.Max(r => r.SortOrder);
            }

            // always base on realationshipOrders (SortOrder, Index)
            var relationshipOrderRequest = relationships
            .OrderBy(r =>
            {
                // Every relationship must have an order entry with its Id, since First throws
                // InvalidOperationException when none matches.
                var relationshipOrder = request.RelationshipOrders.First(rs => rs.Id == r.Id);

                if (relationshipOrder.SortOrder == null)
                {
                    // Order entries without a SortOrder get the next number in the order the
                    // relationships are listed: with a largest SortOrder of 3, two such entries
                    // get 4 and 5 and so sort last. The new number is stored on the request's
                    // order entry.
                    relationshipOrder.SortOrder = (++maxSortOrder);
                }

                return relationshipOrder.SortOrder;
            }).ToList();

            return relationshipOrderRequest;
        }

        /// <summary>
        /// Applies only the request's first search criterion, by table name or by a property named
        /// in its key, and returns the filtered list.
        /// </summary>
        private List<Relationship> FilterRelationshipsByCriteria(RelationshipPagedRequest request,
            List<Relationship> relationships)
        {
            if (!request.Criteria.Any()) return relationships;

            // handle filter
            var criteria = request.Criteria.First();

            // A criterion with an empty key or value leaves the list unfiltered.
            if (string.IsNullOrEmpty(criteria.Value) || string.IsNullOrEmpty(criteria.Key)) return relationships;

            // Each relationship and key join is marked built-in before filtering, including those
            // the filter then drops.
            relationships.Where(r => !r.InBuiltIn).ToList().ForEach(r =>
            {
                r.InBuiltIn = true;

                r.RelationshipKeyJoins.ForEach(k =>
                {
                    k.InBuiltIn = true;
                });
            });

            // handle filter conditions
            var entityType = typeof(Relationship);
            var relationKeyJoinType = typeof(RelationshipKeyJoin);

            // The entity-name key filters relationships by table name and then empties the key
            // joins of those that match.
            if (
                criteria.Key.Equals(
                    SortFieldMapper.Relationship[Constant.EntityName]))
            {
                relationships = relationships.Where(r => SearchUtil.BuilSearchCriteria(r.TableName, criteria))
                   .ToList();
                relationships.ForEach(r => r.RelationshipKeyJoins.Clear());
            }
            else
            {
                // Otherwise the key is looked up as a property name on both types; either filter,
                // both or neither may apply, and with neither the list is returned unfiltered.
                var propInfo = entityType.GetProperty(criteria.Key);
                var propInfoRelaionKeyJoin = relationKeyJoinType.GetProperty(criteria.Key);

                if (propInfo != null)
                {
                    relationships = relationships.Where(r => SearchUtil.BuilSearchCriteria(propInfo.GetValue(r, null), criteria))
                    .ToList();
                }

                if (propInfoRelaionKeyJoin != null)
                {
                    relationships.ForEach(r =>
                    {
                        // A relationship whose key joins all fail the filter stays in the list
                        // with an empty key join list.
                        r.RelationshipKeyJoins =
                            r.RelationshipKeyJoins.Where(
                                k => SearchUtil.BuilSearchCriteria(propInfoRelaionKeyJoin.GetValue(k, null), criteria))
                                .ToList();
                    });
                }
            }

            return relationships;
        }

        /// <summary>
        /// Reports whether the field's calculated expression uses an aggregate function, after
        /// resolving the report's own functions.
        /// </summary>
        private bool HasAggregatedCalculatedField(List<ReportFunction> reportFunctions, QuerySourceField querySourceField)
        {
            // Plain fields without an expression never count as aggregated.
            if (string.IsNullOrEmpty(querySourceField.Expression))
            {
                return false;
            }

            // The report's functions are passed to the parser as user-defined functions, so
            // expressions that call them can be parsed.
            var userDefinedFunctions = reportFunctions
                .Select(f => new UserDefinedFunction { Name = f.Name, Expression = f.Expression })
                .ToList();

            var expressionParser = new ExpressionParser(querySourceField.Expression, userDefinedFunctions, false, null);

            // The check runs on the parsed expression tree, not on the expression text.
            return ExpressionUtil.HasAggregatedFunctionInCalculatedField(expressionParser.BuildTree());
        }
        #endregion
    }
}
