/*
 * Manages a tenant's data model of query sources and their fields. Field lookups prefer the stored
 * fields and otherwise load the schema live through the data source adaptor, logging and
 * swallowing any load failure. Saving a model runs in a fixed order: clear caches, check
 * permission and tenant access, validate, then merge the submitted aliases onto the stored
 * records. Calculated-field expressions are then rewritten against those merged records, and the
 * sync, delete and save steps run inside one transaction. The lazily built QueryTreeBuilder is
 * shared by the save path, and paging of query sources goes through the system repository after a
 * tenant access check.
 */
using MelsaLor.Framework.Models.ReportDesigner;
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Core.Factories;
using MelsaLor.Core.QueryEngine;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.Validators;
using MelsaLor.Logic.Contracts;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Tenant;
using MelsaLor.Logging;
using MelsaLor.Resource;
using MelsaLor.Utility;
using MelsaLor.DataAdaptor;
using System.Transactions;
using MelsaLor.DataAdaptor.RDBMS;
using MelsaLor.Framework.Models.Common;

namespace MelsaLor.Logic
{
    /// <summary>
    /// DataModelLogic
    /// </summary>
    public partial class DataModelLogic : BusinessLogicBase, IDataModelLogic
    {
        #region Private Fields

        /// <summary>
        /// These four collaborators are set only by the second constructor; the single-argument
        /// constructor leaves them null.
        /// </summary>
        private readonly IReportDesignerLogic reportDesignerLogic;

        private readonly IAdvancedSettingLogic advancedSettingLogic;

        private readonly IConnectionLogic connectionLogic;

        private readonly ITenantLogic tenantLogic;

        /// <summary>
        /// Backing field for the QueryTreeBuilder property, which creates it on first read.
        /// </summary>
        private IQueryTreeBuilder queryTreeBuilder;

        /// <summary>
        /// Static, so one list is shared by every instance in the process.
        /// </summary>
        private static List<ReportFunction> reportFunctionCache;

        #endregion

        #region Constructors and Private Methods

        /// <summary>
        /// DataModelLogic
        /// </summary>
        /// <param name="extensibility"></param>
        public DataModelLogic(IExtensibilityFactory extensibility) : base(extensibility)
        {
        }

        /// <summary>
        /// DataModelLogic constructor
        /// </summary>
        public DataModelLogic(IExtensibilityFactory extensibility, IReportDesignerLogic reportDesignerLogic,
            IConnectionLogic connectionLogic,
            IAdvancedSettingLogic advancedSettingLogic, ITenantLogic tenantLogic) : base(extensibility)
        {
            this.reportDesignerLogic = reportDesignerLogic;
            this.connectionLogic = connectionLogic;
            this.advancedSettingLogic = advancedSettingLogic;
            this.tenantLogic = tenantLogic;
        }

        /// <summary>
        /// QueryTreeBuilder
        /// </summary>
        public IQueryTreeBuilder QueryTreeBuilder
        {
            get
            {
                // Built on first read and configured with the extensibility factory and the
                // GlobalSetting read at that moment; later reads return the same instance.
                if (this.queryTreeBuilder == null)
                {
                    this.queryTreeBuilder = new QueryTreeBuilder();
                    this.queryTreeBuilder.SetExtensibility(this.extensibility);
                    this.queryTreeBuilder.SetGlobalSetting(this.GlobalSetting);
                }
                return this.queryTreeBuilder;
            }

            // Lets a caller supply its own builder; assigning null makes the next read build a new
            // one.
            set { this.queryTreeBuilder = value; }
        }

        #endregion Constructors and Private Methods

        #region Data Model

          /// <summary>
        /// Get a list of querySource fields of a specific querySource id
        /// </summary>
        /// <param name="querySourceId">The query source id</param>
        /// <returns>the list of the querySource fields</returns>
        public List<QuerySourceField> GetQuerySourceFields(string querySourceId)
        {
            // A querySourceId that is not a GUID skips every lookup and yields an empty list.
            var id = Guid.Empty;
            var querySourceFields = new List<QuerySourceField>();
            if (Guid.TryParse(querySourceId, out id))
            {
                querySourceFields = this.Repository.GetQuerySourceFields(id);
                // Stored fields take precedence; the live schema load below runs only when the
                // repository has none.
                if (querySourceFields != null && querySourceFields.Count > 0)
                {
                    return querySourceFields;
                }

                var querySource = this.Repository.GetQuerySource(id);
                if (querySource == null)
                {
                    // An id with no stored query source returns the empty or missing repository
                    // result.
                    return querySourceFields;
                }
                try
                {
                    var dataSourceAdapter = this.extensibility.GetDataSourceAdaptor(querySource.ServerTypeId);
                    // The connection details come from the stored query source and the timeouts
                    // and rollback option from GlobalSetting; the loaded fields are returned but
                    // not saved here.
                    querySourceFields = dataSourceAdapter.LoadFields(querySource.ConnectionString, querySource.ConnectionName, querySource.Category, querySource.Name, this.GlobalSetting.RollbackSPWhenLoadSchema, null, true, this.GlobalSetting.CommandTimeout);
                    // The adaptor receives only connection and name details, not the id, so the id
                    // is stamped onto each loaded field.
                    querySourceFields.ForEach(f => f.QuerySourceId = id);
                }
                catch (Exception ex)
                {
                    // Load failures are logged, when a log manager exists, and not rethrown, so
                    // the caller gets whatever the repository lookup returned.
                    var logManager = this.extensibility.GetDefaultLogManager();
                    if (logManager != null)
                    {
                        var log = logManager.GetLogger(this.GetType());
                        log.Error("DataModelLogic -> GetQuerySourceFields error", ex);
                    }
                }
            }

            return querySourceFields;
        }

        /// <summary>
        /// Serialize the current model
        /// </summary>
        /// <param name="dataModel"></param>
        /// <returns></returns>
        public bool UpdateDataModel(DataModel dataModel)
        {
            // Caches are cleared before any check, so they are cleared even when authorization or
            // validation then throws.
            ClearReportHashCode(dataModel.TenantId);
            ClearDataSourceCategoriesCache(dataModel.TenantId);
            ClearDataModelAccessConnectionDetailsCache(dataModel.TenantId);

            // The DataModel permission is checked first, then access to the model's tenant; either
            // failure stops the save before any data is read.
            AuthorizationService.RequirePermission((Permission permission) => permission.DataSetup.DataModel.Value);
            var isSuccessful = false;
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext()
            {
                Repository = Repository,
                TenantId = dataModel.TenantId
            });

            // A null or empty QuerySources list saves nothing and returns false.
            if (dataModel.QuerySources != null)
            {
                if (dataModel.QuerySources.Any())
                {
                    // Validation runs before any repository read; ValidateRequiredFields reports
                    // every blank alias at once in a TelteraModelException.
                    ValidateDataModel(dataModel);
                    ValidateQuerySourceNames(dataModel);
                    ValidateRequiredFields(dataModel);

                    var querySourceIds = dataModel.QuerySources.Select(q => q.Id).ToList();
                    var querySources = this.Repository.GetQuerySourceByIds(querySourceIds);

                    // The parent is the first submitted source with no ParentId; when there is
                    // none, the Id of a freshly created QuerySource is used.
                    var parentQuerySourceId = (dataModel.QuerySources.Where(m => string.IsNullOrEmpty(m.ParentId)).FirstOrDefault() ?? new QuerySource()).Id;
                    var originalQuerySourceFields = this.Repository.GetQuerySourceFields(parentQuerySourceId);
                    // The clone keeps the stored fields as they were, because the steps below
                    // change aliases and remove deleted entries from the original list; the role
                    // visibility update later works from this clone.
                    var originalQuerySourceFieldsCloned = ObjectCloner.Clone(originalQuerySourceFields);

                    // Order matters: the merge sets OriginalAlias and the QuerySource link on each
                    // stored field and drops deleted records, and both following steps read those
                    // results.
                    MergeQuerySourceAliases(dataModel, querySources, originalQuerySourceFields);
                    ValidateTenantFilterValues(dataModel, querySources, originalQuerySourceFields);
                    ReplaceFieldExpressions(dataModel, querySources, originalQuerySourceFields);

                    // If any step throws before Complete, the scope is disposed without
                    // committing, the exception propagates and nothing is saved.
                    using (TransactionScope transactionScope = new TransactionScope())
                    {
                        // The collected list feeds both the client-side filter removal and
                        // SaveQuerySourceFields below.
                        var deletedFields = CollectQuerySourceFields(dataModel);
                        // Each source is synced on its own, so its change status comes from its
                        // own fields.
                        var deletedCalculatedFields = dataModel.QuerySources.SelectMany(qs => SyncQuerySources(new List<QuerySource> { qs })).ToList();

                        // The filter removal, deletion flags, field save and role visibility
                        // update follow the sync, because they take its deleted calculated fields
                        // and the collected field list.
                        RemoveFilterAtClientSide(dataModel, deletedFields, deletedCalculatedFields);
                        this.Repository.UpdateDeletedOfQuerySourceField(dataModel.QuerySources);
                        SaveQuerySourceFields(deletedFields);
                        this.Repository.UpdateRoleVisibleQuerySourceFields(originalQuerySourceFieldsCloned, parentQuerySourceId, dataModel.TenantId);
                        transactionScope.Complete();
                        isSuccessful = true;
                    }
                }
            }

            return isSuccessful;
        }

        /// <summary>
        /// Ensure all required field values are set.
        /// If not, throw a model exception
        /// </summary>
        /// <param name="dataModel"></param>
        private void ValidateRequiredFields(DataModel dataModel)
        {
            var querySources = dataModel.QuerySources;
            if (querySources == null || !querySources.Any())
            {
                return;
            }

            var modelErrors = new ModelErrors();

            for (int querySourceIndex = 0; querySourceIndex < querySources.Count; querySourceIndex++)
            {
                var querySource = querySources[querySourceIndex];

                // Only non-calculated fields need an alias; whitespace counts as blank.
                var invalidFields = querySource.QuerySourceFields.Where(f => !f.IsCalculated && string.IsNullOrWhiteSpace(f.Alias)).ToList();
                for (int invalidFieldIndex = 0; invalidFieldIndex < invalidFields.Count; invalidFieldIndex++)
                {
                    // The key pairs the source's position with the field's position among the
                    // invalid fields, not among all fields; for source 1 with fields [ok, blank,
                    // blank] the keys are QuerySourceDto1.QuerySourceFields0 and
                    // QuerySourceDto1.QuerySourceFields1.
                    modelErrors.AddError($"QuerySourceDto{querySourceIndex}.QuerySourceFields{invalidFieldIndex}", string.Format(Messages.RequiredField, "Alias"), ValidationRule.rule_not_empty);
                }
            }

            if (modelErrors.HasError())
            {
                throw new TelteraModelException(modelErrors);
            }
        }

        /// <summary>
        /// Prevent admin from changing the filter's value of a field that is matched with the tenant
        /// </summary>
        /// <param name="dataModel">the dataModel</param>
        /// <param name="querySources">the list of DB <see cref="QuerySource"/></param>
        /// <param name="querySourceFields">the list of DB <see cref="QuerySourceField"/></param>
        private void ValidateTenantFilterValues(DataModel dataModel, List<QuerySource> querySources,
            List<QuerySourceField> querySourceFields)
        {
            foreach (var querySource in querySources)
            {
                var querySourceDto = dataModel.QuerySources.FirstOrDefault(q => q.Id == querySource.Id);
                // Only submitted fields flagged MatchedTenant are checked; a source absent from
                // the submission contributes none.
                var tenantFields = querySourceDto?.QuerySourceFields.Where(f => f.MatchedTenant).ToList() ?? new List<QuerySourceField>();

                foreach (var tenantField in tenantFields)
                {
                    var originalField = querySourceFields.FirstOrDefault(f => f.Id == tenantField.Id);
                    // The change is refused only when the stored field is also tenant-matched and
                    // already has a non-blank filter value that the submitted value does not
                    // match; stored "5" against submitted "7" throws, while a blank stored value
                    // allows any new value.
                    if (originalField != null && originalField.MatchedTenant
                        && !string.IsNullOrWhiteSpace(originalField?.FilteredValue)
                        && !StringExtension.IsNotNullAndEquals(originalField.FilteredValue, tenantField.FilteredValue))
                    {
                        var modelErrors = new ModelErrors();
                        modelErrors.AddError(string.Empty, Messages.NotAllowedToConfigureFilterValuesForTenantField, ValidationRule.rule_not_empty);
                        // The first violation throws with an empty error key, so later fields are
                        // not checked.
                        throw new TelteraModelException(modelErrors);
                    }
                }
            }
        }

        /// <summary>
        /// Take the trimmed aliases of the dataModel into the DB query sources and fields and keep their original aliases
        /// </summary>
        /// <param name="dataModel">the dataModel</param>
        /// <param name="querySources">the list of DB <see cref="QuerySource"/></param>
        /// <param name="querySourceFields">the list of DB <see cref="QuerySourceField"/></param>
        private void MergeQuerySourceAliases(DataModel dataModel, List<QuerySource> querySources,
            List<QuerySourceField> querySourceFields)
        {
            foreach (var querySource in querySources)
            {
                var querySourceDto = dataModel.QuerySources.FirstOrDefault(q => q.Id == (querySource.Id));
                // Each stored source keeps its previous trimmed alias in OriginalAlias and takes
                // the submitted trimmed alias; stored " Cost " and submitted "Price " give
                // OriginalAlias "Cost" and Alias "Price".
                querySource.OriginalAlias = (querySource.Alias?.Trim()) ?? string.Empty;
                querySource.Alias = querySourceDto.Alias?.Trim() ?? string.Empty;

                var updatedQuerySourceFields = querySourceDto.QuerySourceFields ?? new List<QuerySourceField>();
                // When the submitted source has fields, every stored field in the passed list is
                // updated, not only those of this source.
                if (updatedQuerySourceFields.Count != 0)
                {
                    foreach (var updatedQuerySourceField in querySourceFields)
                    {
                        var field = updatedQuerySourceFields.FirstOrDefault(q => q.Id == updatedQuerySourceField.Id) ?? new QuerySourceField() { Alias = updatedQuerySourceField.Alias };
                        updatedQuerySourceField.OriginalAlias = (updatedQuerySourceField.Alias?.Trim()) ?? string.Empty;
                        updatedQuerySourceField.Alias = (field.Alias?.Trim()) ?? string.Empty;
                        // This link is what ReplaceFieldExpressions reads for each field's source
                        // name, alias, connection and category.
                        updatedQuerySourceField.QuerySource = querySource;
                    }
                }
            }

            // Deleted records are removed from the caller's lists in place, so the tenant check
            // and expression rewrite see only live records.
            querySources.RemoveAll(m => m.Deleted);
            querySourceFields.RemoveAll(m => m.Deleted);
        }


        /// <summary>
        /// Replace all references query source alias & filed alias in calculated field expression all via GUID
        /// </summary>
        /// <param name="dataModel">the dataModel</param>
        /// <param name="querySources">the list of DB <see cref="QuerySource"/></param>
        /// <param name="querySourceFields">the list of DB <see cref="QuerySourceField"/></param>
        private void ReplaceFieldExpressions(DataModel dataModel, List<QuerySource> querySources, List<QuerySourceField> querySourceFields)
        {
            // Returns early only when both stored lists are empty; if either has entries,
            // processing continues.
            if (querySources.Count == 0)
            {
                if (querySourceFields.Count == 0)
                    return;
            }

            // Prepare data
            dataModel.QuerySources = dataModel.QuerySources ?? new List<QuerySource>();
            // Calculated fields are taken from the submitted model, not from the stored records.
            var dataModelFields = dataModel.QuerySources.SelectMany(m => m.QuerySourceFields).ToList();
            var calculatedFields = dataModelFields.Where(m => m.IsCalculated).ToList();

            if (calculatedFields.Count == 0)
            {
                return;
            }
            // The first stored source that owns any submitted calculated field serves as the
            // parent for the source-level rewrite.
            var parentQuerySource = querySources.FirstOrDefault(m => calculatedFields.Any(f => f.QuerySourceId == m.Id));

            foreach (var field in calculatedFields)
            {
                var expression = field.Expression;

                // Each stored field is tried with its source's table name and previous alias as
                // candidates, so an expression written with either form is rewritten.
                foreach (var oldField in querySourceFields)
                {
                    var tableAliasCandidateList = new List<string>
                    {
                        oldField.QuerySource.Name,
                        oldField.QuerySource.OriginalAlias,
                    };
                    expression = ExpressionParser.ReplaceQuerySourceFieldAlias(expression, oldField.QuerySource.ConnectionName, oldField.QuerySource.QuerySourceCategoryName, tableAliasCandidateList, oldField);
                }

                if (parentQuerySource != null)
                {
                    // After the field pass, the parent source's references are rewritten with an
                    // empty candidate list and all stored fields.
                    expression = ExpressionParser.ReplaceQuerySourceAlias(expression, parentQuerySource.ConnectionName, parentQuerySource.QuerySourceCategoryName, new List<string>(), parentQuerySource, querySourceFields);
                }

                // Ordinal comparison means a change only in letter case still counts as a change.
                if (!field.Expression.Equals(expression, StringComparison.Ordinal))
                {
                    field.Expression = expression;
                    // Only Unchanged is promoted to Modified; Added or Deleted states are kept so
                    // the save treats the field correctly.
                    field.State = field.State == EntityState.Unchanged ? EntityState.Modified : field.State;
                }
            }
        }

        private string ReplaceAliasesInExpression(string expression, List<QuerySourceField> querySourceFields, List<string> tableAliasCandidateList, List<QuerySource> querySourceList)
        {
            // Null inputs become empty lists, and each source is given only the fields whose
            // QuerySourceId matches it.
            var fields = querySourceFields ?? new List<QuerySourceField>();
            tableAliasCandidateList = tableAliasCandidateList ?? new List<string>();
            querySourceList = querySourceList ?? new List<QuerySource>();
            foreach (var querySource in querySourceList)
            {
                expression = ExpressionParser.ReplaceQuerySourceAlias(expression, querySource.ConnectionName, querySource.QuerySourceCategoryName, tableAliasCandidateList, querySource, fields.Where(f => f.QuerySourceId == querySource.Id).ToList());
            }
            return expression;
        }

        /// <summary>
        /// Save the query source fields and the information of their calculated fields.
        /// </summary>
        /// <param name="newFields"></param>
        private void SaveQuerySourceFields(List<QuerySourceField> newFields)
        {
            var deletedFields = newFields.Where(m => m.Deleted).ToList();
            // Fields flagged Deleted are marked with the Deleted state before being passed to the
            // repository.
            deletedFields.ForEach(m => m.State = EntityState.Deleted);

            Repository.AddQuerySourceFields(deletedFields);

            // True whenever the list has any entries, whether or not any of them are deleted.
            var anyRemovedFields = newFields.Count > 0;

            if (anyRemovedFields)
            {
                // Builds a minimal report definition pointing only at the first field's query
                // source, then fetches its related data through the shared builder.
                var spParams = new ReportDefinition() {ReportDataSource = new List<ReportDataSource>() {new ReportDataSource() {QuerySourceId = newFields.First().QuerySourceId}}};
                var reportDefinition = this.QueryTreeBuilder.GetReportRelatedData(spParams, new ReportReadingSetting().ReadingQueryCommandTimeout);

                var notDeletedFields = newFields.Where(m => !m.Deleted).ToList();
                var calculatedFields = newFields.Where(m => m.IsCalculated).ToList();
                var notDeletedCalculatedFields = newFields.Where(m => m.IsCalculated && !m.Deleted).ToList();
                // For fields A (plain, live), B (calculated, live) and C (calculated, deleted),
                // this gives notDeleted [A, B], calculated [B, C], notDeletedCalculated [B] and
                // deletedCalculated [C].
                var deletedCalculatedFields = newFields.Where(m => m.IsCalculated && m.Deleted).ToList();

                // Convert alias to name of query source and field at DB
                calculatedFields.ForEach(expr => ConvertCalculatedFieldExpressionDisplayFormatToDbStructureFormat(expr, "[", "]"));
                notDeletedFields.ForEach(expr => ConvertCalculatedFieldExpressionDisplayFormatToDbStructureFormat(expr, "[", "]"));

                // The combined list can hold the same field more than once; in the example above B
                // appears three times.
                var unConvertedFields1 = new List<QuerySourceField>();
                unConvertedFields1.AddRange(calculatedFields);
                unConvertedFields1.AddRange(notDeletedFields);
                unConvertedFields1.AddRange(notDeletedCalculatedFields);
                this.Repository.ConvertCalculatedFieldToUniqueNameFormat(unConvertedFields1);

                // Insert calculated fields if it not existed
                this.Repository.InsertCalculatedFields(calculatedFields);

                // Live fields and live calculated fields are updated in separate calls.
                this.Repository.UpdateCalculatedFieldInfo(notDeletedFields);
                this.Repository.UpdateCalculatedFieldInfo(notDeletedCalculatedFields);

                // Deleted calculated fields are removed last, after the insert and update steps
                // have run.
                this.Repository.Delete<QuerySourceField>(deletedCalculatedFields);
            }
        }

        /// <summary>
        /// This source has all of the rights as the repository
        /// </summary>
        /// <param name="pageRequest"></param>
        /// <returns></returns>
        public PagedResult<List<QuerySource>> GetQuerySourceOfVisibleConnections(QuerySourcePagedRequest pageRequest)
        {
            // Tenant access is checked first, so a request for another tenant fails before any
            // query runs.
            AuthorizationService.RequireTenantAccess(pageRequest.TenantId);

            // Empty criteria are stripped so they do not narrow the query.
            pageRequest.RemoveEmptyCriteria();

            // The query runs against the system repository from the extensibility factory rather
            // than this.Repository.
            var queryResult = extensibility.GetSystemRepository().GetQuerySourceOfVisibleConnections(pageRequest);
            return queryResult;
        }

        #endregion Data Model
    }
}
