/*
 * Serves the report designer's query-source requests and checks report access for deleting a
 * report version. Both load methods first authorize the tenant and drop empty criteria. They
 * return an empty result when no non-empty query source id was sent. Otherwise they load the
 * selected details from the repository and widen the selection with every query source joined to
 * it by a relationship. The category load reads tenant-cached data source categories and keeps
 * only related query sources. It marks which ones are selected and stores each non-model query
 * source as JSON. Filter syntax validation turns the evaluator's exceptions into model errors
 * typed FilterSyntax.
 */
using MelsaLor.Core;
using MelsaLor.Framework;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Serializers;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Authorization.AuthorizeHandler;
using MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess;
using MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess.Handler;
using MelsaLor.Logic.Authorization.Validators;
using MelsaLor.Logic.Contracts;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.Permissions.Reports;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Linq.Expressions;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using System.Security.Principal;
using MelsaLor.Logging;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Logic.Authorization;


namespace MelsaLor.Logic.ReportDesigner
{
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        /// <summary>
        /// Builds two report handlers and one shared context and passes them to
        /// AuthorizationService.Authorizes, which decides the outcome and reports a denial in its
        /// own way.
        /// </summary>
        protected void AuthorizeForDeleteReportVersion(Guid reportId)
        {
            var authorizeHandles = new List<IAuthorizationValidatorHandler<ReportHandlerContextBase>>
            {
                new ReportAccessAuthorizeHandler(),
                new ReportPermissionAccessAuthorizeHandler()
            };

            var context = new ReportHandlerContextBase(extensibility) { ReportId = reportId };
            // The required user-role permission is the Reports.Actions.Del flag.
            context.RequiredUserRolePermissions = new List<Expression<Func<Permission, bool>>>
            {
                (p) => p.Reports.Actions.Del
            };

            // Two checks on the report definition, its AllowEditing flag and IsFullAccessReport,
            // handed to the handlers as optional permissions; how they are combined is up to the
            // handlers.
            context.OptionalPermission = new List<Func<ReportDefinition, bool>>
            {
                (r) => r.AllowEditing,
                IsFullAccessReport
            };

            AuthorizationService.Authorizes(authorizeHandles, context);
        }

        /// <summary>
        /// Returns one page of selected query source details together with the ids of every query
        /// source related to the selection.
        /// </summary>
        public ReportSelectedQuerySourceResult LoadReportSelectedQuerySourceDetail(ReportSelectedPagedRequest reportPagedRequest)
        {
            // Validate the tenant.
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext
            {
                Repository = this.Repository,
                TenantId = reportPagedRequest.TenantId
            });

            reportPagedRequest.RemoveEmptyCriteria();
            // A null list becomes empty so the Any check below cannot throw.
            reportPagedRequest.QuerySources = reportPagedRequest.QuerySources ?? new List<ReportSelectedQuerySource>();

            // A list that is empty or holds only Guid.Empty ids returns an empty Result with
            // default paging values, and the repository is never called.
            if (!reportPagedRequest.QuerySources.Any(q => q.QuerySourceId != Guid.Empty))
            {
                return new ReportSelectedQuerySourceResult
                {
                    Result = new List<ReportSelectedQuerySourceDetail>(),
                };
            }

            // The repository gets the whole request, Guid.Empty entries included; only the
            // relationship expansion below leaves them out.
            var result = Repository.LoadReportSelectedQuerySourceDetail(reportPagedRequest);
            // For example, selecting A when a relationship joins A to B gives related ids A and B.
            // Each comes back as a ReportSelectedQuerySource with only QuerySourceId set.
            var relatedQuerySourceIds = GetRelatedQuerySourceIds(reportPagedRequest.QuerySources.Where(q => q.QuerySourceId != Guid.Empty).Select(q => q.QuerySourceId).ToList());

            return new ReportSelectedQuerySourceResult
            {
                PageIndex = result.PageIndex,
                PageSize = result.PageSize,
                Result = result.Result,
                Total = result.Total,
                RelatedQuerySources = relatedQuerySourceIds.Select(q => new ReportSelectedQuerySource { QuerySourceId = q }).ToList()
            };
        }

        /// <summary>
        /// Loads the report available selected query source.
        /// </summary>
        /// <param name="reportPagedRequest">The report paging request.</param>
        /// <returns>Returns a list of report available selected query source</returns>
        public List<ReportDataSourceCategory> LoadReportSelectedQuerySource(ReportSelectedPagedRequest reportPagedRequest)
        {
            // Validate the tenant.
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext
            {
                Repository = this.Repository,
                TenantId = reportPagedRequest.TenantId
            });

            reportPagedRequest.RemoveEmptyCriteria();
            reportPagedRequest.QuerySources = reportPagedRequest.QuerySources ?? new List<ReportSelectedQuerySource>();
            // Same early exit as the detail load: without a non-empty id the result is an empty
            // category list.
            if (!reportPagedRequest.QuerySources.Any(q => q.QuerySourceId != Guid.Empty))
            {
                return new List<ReportDataSourceCategory>();
            }


            // Only the ids of the returned detail rows are used here, to decide which query
            // sources are marked selected.
            var result = Repository.LoadReportSelectedQuerySourceDetail(reportPagedRequest);
            var relatedQuerySourceIds = GetRelatedQuerySourceIds(reportPagedRequest.QuerySources.Where(q => q.QuerySourceId != Guid.Empty).Select(q => q.QuerySourceId).ToList());
            var reportDataSourceCategories = GetReportDataSourceCategories(reportPagedRequest.TenantId);

            // Keep only the related query sources, then remove data source categories that have no query sources
            reportDataSourceCategories.ForEach(c => c.QuerySource.RemoveAll(q => !relatedQuerySourceIds.Contains(q.Id)));
            // A category loses every query source outside the related set and is then dropped if
            // none remain. For example, a category holding X and Y where only Y is related keeps
            // just Y, and a category holding only Z is removed.
            reportDataSourceCategories.RemoveAll(c => !c.QuerySource.Any());

            // The selection comes from the repository's detail rows, not from the ids in the
            // request.
            var selectedQueryIds = result.Result.Select(x => x.Id).ToList();

            // BSA 779: [Selected Query Source=false] set selected for selected source and json
            reportDataSourceCategories.ForEach(cateogry =>
            {
                // Update "IsSelected" property
                UpdateIsSelected(cateogry, selectedQueryIds);
                // Update querySource as JSON
                UpdateQuerySourceAsJSON(cateogry);
            });

            // The request and the filtered categories go to the search handler only after flags
            // and JSON are set, so whatever it keeps already has both.
            Framework.Utility.ReportCommon.DataSourceCategoriesSearchHandler(reportPagedRequest, reportDataSourceCategories);

            reportDataSourceCategories.ForEach(x =>
            {
                // Logs each category id with its query source ids and their IsSelected flags,
                // comma-joined in the same order so the two lists line up by position.
                LogMessage(string.Join(" ", "LoadReportSelectedQuerySource - AFTER DataSourceCategoriesSearchHandler",
                    "x.DataSourceCategoryId", x.Id.ToString(),
                    "x.QuerySource.Guid", String.Join(",", x.QuerySource.Select(q => q.Id.ToString())),
                    "x.QuerySource.IsSelected", String.Join(",", x.QuerySource.Select(q => q.IsSelected.ToString()))));
            });


            return reportDataSourceCategories;
        }

        /// <summary>
        /// Returns the tenant's data source categories with field permissions applied, non-model
        /// query sources serialized and query source fields attached. A reportKey whose TenantId is
        /// set overrides the tenantId argument.
        /// </summary>
        public List<ReportDataSourceCategory> GetReportDataSourceCategories(Guid? tenantId, ReportKey reportKey = null)
        {
            Func<OtherSetting> defaultOtherSettingsAction;
            if (reportKey != null)
            {
                tenantId = reportKey.TenantId ?? tenantId;
            }
            // The factory runs inside AppCache when the settings are not yet cached for this
            // tenant.
            defaultOtherSettingsAction = () => advancedSettingLogic.GetOtherSettings(tenantId);
            var otherSettings = AppCache.Instance.GetOrAddOtherSettings(tenantId, defaultOtherSettingsAction);
            // If the cache still yields null, the settings are read directly without caching.
            otherSettings = otherSettings ?? advancedSettingLogic.GetOtherSettings(tenantId);
            // Categories are cached per tenant and are filled from the repository on the first
            // request.
            var dataSourceCategories = AppCache.Instance.GetOrAddDataSourceCategories(tenantId, () => Repository.GetReportDataSourceCategories(tenantId));

            var querySources = dataSourceCategories.SelectMany(d => d.QuerySource).ToList();
            // Permissions are applied to the flattened query sources before serialization, so the
            // JSON is built from them as ApplyFieldPermissions leaves them.
            ApplyFieldPermissions(querySources);

            // Update querySource as JSON but do not add other querySource as JSON's propoerty
            querySources.Where(q => !q.IsModelQuerySource).ToList().ForEach(q =>
            {
                // Model query sources get no JSON here, so no other query source's JSON is added
                // as their property.
                q.QuerySourceAsJSON = QuerySourceSerializer.Serialize(q);
                // Logs the field count and JSON length per query source to help trace size.
                LogMessage(string.Join(" ", "q.QuerySourceAsJSON", "QuerySourceId", q.Id.ToString(), "Fields Count", q.Fields.Count.ToString(), "JSON Length", q.QuerySourceAsJSON.Length.ToString()));
            });

            // Only the category-level flag is reset; query source IsSelected values are left as
            // they were.
            dataSourceCategories.ForEach(d => d.IsSelected = false);

            // The report key and the resolved settings are passed on to AttachQuerySourceFields,
            // whose output is returned.
            var result = AttachQuerySourceFields(dataSourceCategories, reportKey, otherSettings);
            return result;
        }

        /// <summary>
        /// Expands the selected QuerySourceIds by including all QuerySourceIds directly related to them.
        /// </summary>
        /// <param name="selectedQuerySourceIds">The selected QuerySourceIds.</param>
        /// <returns>Expanded list of QuerySourceIds</returns>
        private List<Guid> GetRelatedQuerySourceIds(List<Guid> selectedQuerySourceIds)
        {
            var expandedSelectedQuerySources = new List<Guid>();
            // A null list becomes empty, and the repository is still queried with it.
            selectedQuerySourceIds = selectedQuerySourceIds ?? new List<Guid>();
            expandedSelectedQuerySources.AddRange(selectedQuerySourceIds);

            // The null second argument is passed as is; the method name marks the lookup as
            // two-way.
            var relDictionary = Repository.GetRelationshipsByQuerySourceTwoWay(selectedQuerySourceIds, null);
            if (!relDictionary.Any())
            {
                return expandedSelectedQuerySources;
            }

            // Selected ids keep their order, including any duplicates, and each relationship then
            // adds its join and foreign ends once. Example: selected [A] with relationships A→B
            // and C→A gives [A, B, C].
            foreach (var rel in relDictionary)
            {
                if (!expandedSelectedQuerySources.Contains(rel.JoinQuerySourceId))
                {
                    expandedSelectedQuerySources.Add(rel.JoinQuerySourceId);
                }

                if (!expandedSelectedQuerySources.Contains(rel.ForeignQuerySourceId))
                {
                    expandedSelectedQuerySources.Add(rel.ForeignQuerySourceId);
                }
            }

            return expandedSelectedQuerySources;
        }

        /// <summary>
        /// Checks the list of relationships against the Query.
        /// </summary>
        /// <param name="rel">The rel.</param>
        /// <param name="searchCriteria">The search criteria.</param>
        /// <param name="property">The property.</param>
        /// <param name="keyRelProperty">The key relationship property.</param>
        /// <returns>Returns whether the relationship satisfies the Query.</returns>
        private bool MatchRelationship(Relationship rel, SearchCriteria searchCriteria, PropertyInfo property,
                                        PropertyInfo keyRelProperty)
        {
            // Reads the chosen relationship property by reflection and treats a null value as an
            // empty string before comparing it.
            if (CompareToSearchCriteria((property.GetValue(rel, null) ?? string.Empty).ToString(), searchCriteria))
            {
                return true;
            }

            // If the property does not match, the relationship still matches when any of its key
            // joins matches through keyRelProperty.
            return rel.RelationshipKeyJoins.Any(keyRel => MatchRelationshipKeyJoinProperty(keyRel, searchCriteria, keyRelProperty));
        }

        /// <summary>
        /// Checks the given property of the relationship key join against the Query.
        /// </summary>
        /// <param name="keyRel">The relationship key.</param>
        /// <param name="searchCriteria">The search criteria.</param>
        /// <param name="keyRelProperty">The key relationship property.</param>
        /// <returns>Returns whether the relationship key join satisfies the Query.</returns>
        private bool MatchRelationshipKeyJoinProperty(RelationshipKeyJoin keyRel, SearchCriteria searchCriteria, PropertyInfo keyRelProperty)
        {
            // Without a key-join property to read, a key join never matches.
            if (keyRelProperty == null)
            {
                return false;
            }

            return CompareToSearchCriteria((keyRelProperty.GetValue(keyRel, null) ?? string.Empty).ToString(), searchCriteria);
        }

        /// <summary>
        /// Checks the names of the relationship key join against the Query.
        /// </summary>
        /// <param name="keyRel">The relationship key.</param>
        /// <param name="searchCriteria">The search criteria.</param>
        /// <returns>Returns whether the relationship key join satisfies the Query.</returns>
        private bool MatchRelationshipKeyJoin(RelationshipKeyJoin keyRel, SearchCriteria searchCriteria)
        {
            // Matches when any of the six join or foreign names meets the criteria.
            return CompareToSearchCriteria(keyRel.JoinDataSourceCategoryName, searchCriteria)
                       || CompareToSearchCriteria(keyRel.JoinQuerySourceName, searchCriteria)
                       || CompareToSearchCriteria(keyRel.JoinFieldName, searchCriteria)
                       || CompareToSearchCriteria(keyRel.ForeignDataSourceCategoryName, searchCriteria)
                       || CompareToSearchCriteria(keyRel.ForeignQuerySourceName, searchCriteria)
                       || CompareToSearchCriteria(keyRel.ForeignFieldName, searchCriteria);
        }

        /// <summary>
        /// Checks the relationship object against the Query.
        /// </summary>
        /// <param name="rel">The relationship.</param>
        /// <param name="searchCriteria">The search criteria.</param>
        /// <returns>Returns whether the relationship satisfies the Query.</returns>
        private bool MatchRelationshipNames(Relationship rel, SearchCriteria searchCriteria)
        {
            // Matches on the alias or any of the six join and foreign names.
            return CompareToSearchCriteria(rel.Alias, searchCriteria)
                       || CompareToSearchCriteria(rel.JoinDataSourceCategoryName, searchCriteria)
                       || CompareToSearchCriteria(rel.JoinQuerySourceName, searchCriteria)
                       || CompareToSearchCriteria(rel.JoinFieldName, searchCriteria)
                       || CompareToSearchCriteria(rel.ForeignDataSourceCategoryName, searchCriteria)
                       || CompareToSearchCriteria(rel.ForeignQuerySourceName, searchCriteria)
                       || CompareToSearchCriteria(rel.ForeignFieldName, searchCriteria);
        }

        /// <summary>
        /// Compares the content to search criteria.
        /// </summary>
        /// <param name="content">The content.</param>
        /// <param name="searchCriteria">The search criteria.</param>
        /// <returns>True if match the Criteria, else False.</returns>
        public bool CompareToSearchCriteria(string content, SearchCriteria searchCriteria)
        {
            // Null content is compared as an empty string. With Contains, an empty Value is found
            // in any content, including empty content.
            content = content ?? string.Empty;
            var match = false;
            // Every operation other than Contains is treated as a case-insensitive whole-string
            // match. For example, "ord" with Contains matches "Orders", and "orders" with any
            // other operation also matches "Orders". Under Contains a null Value makes IndexOf
            // throw ArgumentNullException; under equality it gives false.
            if (searchCriteria.Operation == SearchOperation.Contains)
            {
                match = content.IndexOf(searchCriteria.Value, StringComparison.OrdinalIgnoreCase) >= 0;
            }
            else
            {
                match = content.Equals(searchCriteria.Value, StringComparison.OrdinalIgnoreCase);
            }
            return match;
        }

        /// <summary>
        /// Marks each query source of the category selected when its id is among the selected
        /// ids, and the category when any of them is.
        /// </summary>
        private static void UpdateIsSelected(ReportDataSourceCategory category, List<Guid> selectedQueryIds)
        {
            // Each query source's flag is recomputed from the id list, so flags from earlier calls
            // are overwritten.
            category.QuerySource.ForEach(q => q.IsSelected = selectedQueryIds.Contains(q.Id));
            category.IsSelected = category.QuerySource.Any(q => q.IsSelected);
        }

        /// <summary>
        /// Stores each query source of the category, except model query sources, as JSON.
        /// </summary>
        private static void UpdateQuerySourceAsJSON(ReportDataSourceCategory category)
        {
            category.QuerySource.Where(q => !q.IsModelQuerySource).ToList()
                .ForEach(q => q.QuerySourceAsJSON = QuerySourceSerializer.Serialize(q));
        }

        /// <summary>
        /// Returns true when the filter evaluates without error. Known failures are rethrown as
        /// TelteraModelException, with errors typed FilterSyntax and keyed by this method's name.
        /// </summary>
        public bool ValidateFilterSyntax(FilterSyntax filterSyntax)
        {
            var messageAuthorName = nameof(ValidateFilterSyntax);
            try
            {
                var evaluation = new FilterSyntaxExpressionEvaluation(filterSyntax);
                evaluation.Validate();
                return true;
            }
            catch (TelteraModelException e)
            {
                var errors = new ModelErrors();
                // Messages from all inner entries are flattened and deduplicated. Non-empty ones
                // are preferred, for example ["x", "", "x"] becomes ["x"]. If every message is
                // empty, the empty ones are kept so the exception still carries errors.
                var messages = e.Messages.SelectMany(m => m.Messages).Distinct();
                var filteredMessages = messages.Where(m => !string.IsNullOrEmpty(m));
                var combineMessages = filteredMessages.Any() ? filteredMessages.ToList() : messages;

                foreach (var message in combineMessages)
                {
                    errors.AddError(messageAuthorName, message, ReportDesignerErrorType.FilterSyntax);
                }

                throw new TelteraModelException(errors);
            }
            catch (ExpressionInvalidException e)
            {
                var errors = new ModelErrors();
                errors.AddError(messageAuthorName, e.Message, ReportDesignerErrorType.FilterSyntax);
                throw new TelteraModelException(errors);
            }
            catch (InvalidOperatorInFilterException e)
            {
                // ThrowInvalidFilterErrors handles both filter exceptions; the following return
                // false runs only if it returns without throwing.
                ThrowInvalidFilterErrors(e, messageAuthorName);
                return false;
            }
            catch (InvalidParamFilterException e)
            {
                ThrowInvalidFilterErrors(e, messageAuthorName);
                return false;
            }
        }
    }
}
