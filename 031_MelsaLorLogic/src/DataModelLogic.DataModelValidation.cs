/*
 * Holds data-model operations: deleting a custom query source, loading query sources, paging
 * connections, reading filtered values, finding or creating categories, and validating a submitted
 * data model and its relationships. The validators collect entries in a ModelErrors and throw a
 * TelteraModelException once a check has found any. ValidateDataModel checks aliases before field
 * names, so field-name errors surface only after every alias error is cleared.
 * BuildQuerySourceIndexMap gives each query source the position number that appears in the "Data
 * Source …" error locations.
 */
using System;
using System.Web;
using System.Linq;
using System.Data;
using System.Collections.Generic;

using MelsaLor.Framework;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.Permissions.UserSetup;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Utility;
using MelsaLor.Framework.Constants;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Contracts;

using Newtonsoft.Json;
using MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities;
using MelsaLor.Logging;
using MelsaLor.Core;
using System.Collections.Concurrent;
using MelsaLor.Resource;
using MelsaLor.Core.CalculatedFields;
using App.Reporting;

namespace MelsaLor.Logic
{
    public partial class DataModelLogic : BusinessLogicBase, IDataModelLogic
    {
        #region [ DataModel ]
        /// <summary>
        /// Returns false for a source that is not custom, and in that case no cache is cleared.
        /// Otherwise the report hash codes, category cache and connection-details cache for the
        /// selected tenant are cleared before the repository delete, whose result is returned.
        /// </summary>
        public bool DeleteCustomQuerySource(QuerySource querySource)
        {
            AuthorizationService.RequirePermission((Permission p) => p.DataSetup.DataModel.CustomView.Delete);
            // The source is reloaded by Id, so the custom flag comes from the stored record rather
            // than the caller's object, and GetQuerySource applies the tenant access check.
            querySource = GetQuerySource(querySource.Id);
            if (!querySource.IsCustomQuerySource)
                return false;
            var tenantId = UserContextUtil.GetSelectedTenant();

            // clear report hash codes
            ClearReportHashCode(tenantId);

            // clear cached data source categories
            ClearDataSourceCategoriesCache(tenantId);

            //Clear data cache
            ClearDataModelAccessConnectionDetailsCache(tenantId);

            // and delete this query source
            return Repository.DeleteCustomQuerySources(querySource);
        }

        public QuerySource GetQuerySource(Guid querySourceId)
        {
            // The tenant check runs only when this lookup finds a record; the second lookup below
            // runs either way.
            var queryInfo = Repository.GetQuerySource(querySourceId);
            if (queryInfo != null)
            {
                Guid? tenantId = GetTenantId(queryInfo.ConnectionStringId);
                AuthorizationService.RequireTenantAccess(tenantId);
            }
            return Repository.GetQuerySourceById(querySourceId);
        }

        public PagedResult<List<Connection>> LoadConnectionsInfo(PagedRequest pagedRequest)
        {
            AuthorizationService.RequireSystemAdminPermission();
            // The search uses string.Contains on Name, which is ordinal and case-sensitive:
            // "sales" does not match "Sales DB". An empty or whitespace search keeps every
            // connection. Results are ordered by server type name, then database name.
            var connections = connectionLogic.GetAllConnections().Where(p => string.IsNullOrWhiteSpace(pagedRequest.SearchText) || p.Name.Contains(pagedRequest.SearchText)).OrderBy(p => p.ServerTypeName).ThenBy(p => p.DatabaseName);

            // Any sort orders in the request are dropped before paging, so the list reaches
            // PagingUtil in the order set above.
            pagedRequest.SortOrders = new List<SortOrder>()
            {};

            var pageResult = PagingUtil.CreatePageResult(connections.ToList(), pagedRequest);

            return pageResult;
        }

        /// <summary>
        /// Returns DBNull.Value when no row is found, when a static value is empty, or when the
        /// type is neither SQL nor static values. A SQL-type row must carry both a connection and a
        /// query, or a QueryException is thrown. The query then runs through the adaptor for the
        /// connection's server type, using the decrypted connection string.
        /// </summary>
        private object ReadFilteredValue(string strFilterValue)
        {
            var dataRow = Repository.GetConnectionFromFilteredValue(strFilterValue);
            if (dataRow == null)
                return DBNull.Value;

            var filterValueType = (int)dataRow[TableConstants.FilteredValuesField.FILTERED_VALUES_TYPE];
            if (filterValueType == CommonConstants.FilterValueType.SQL)
            {
                var conn = (Connection)dataRow[TableConstants.FilteredValuesField.CONNECTION_ID];
                var strSql = dataRow[TableConstants.FilteredValuesField.STATIC_QUERY].ToString();
                if (conn == null || string.IsNullOrEmpty(strSql))
                    throw new QueryException(Messages.InvalidFilteredValue);
                var dbProvider = extensibility.GetDataSourceAdaptor(conn.ServerTypeId);
                return dbProvider.GetFirstValueInFilteredValue(ConnectionStringCipher.Decrypt(conn.ConnectionString, SystemConfiguration.PassPhrase), strSql);
            }

            if (filterValueType == CommonConstants.FilterValueType.STATIC_VALUES)
            {
                var result = dataRow[TableConstants.FilteredValuesField.STATIC_VALUE].ToString();
                if (!string.IsNullOrEmpty(result))
                {
                    return result;
                }
            }
            return DBNull.Value;
        }

        private List<QuerySourceField> GetFieldsOfSource(QuerySource querySource)
        {
            // The fields of the given object are changed in place; a null list yields a new empty
            // list that is not attached to the source.
            if (querySource.QuerySourceFields != null)
            {
                querySource.QuerySourceFields.ForEach(x =>
                {
                    x.ModelColumnDuplicateKeyName = 0;
                });

                return querySource.QuerySourceFields;
            }
            return new List<QuerySourceField>();
        }
        private DataSourceCategory GetOrCreateCategory(Guid? tenantId, string categoryName)
        {
            // The permission is required even when the category already exists and nothing is
            // created.
            AuthorizationService.RequirePermission((Permission p) => p.DataSetup.AdvancedSettings.Category);

            // The lookup is by name within the tenant, so the same name under another tenant gives
            // a separate category.
            var dataSourceCategory = Repository.GetDataSourceCategoryByName(categoryName, tenantId);
            if (dataSourceCategory == null)
            {
                dataSourceCategory = new DataSourceCategory
                {
                    Id = Guid.NewGuid(),
                    Name = categoryName,
                    TenantId = tenantId,
                    Modified = DateTime.UtcNow
                };
                Repository.AddDataSourceCategory(dataSourceCategory);
            }

            return dataSourceCategory;
        }

        private void ValidateDataModel(DataModel dataModel)
        {
            ValidateAliases(dataModel);
            ValidateQuerySources(dataModel);
        }

        /// <summary>
        /// Positions start at STARTING_MODEL_POSITION and grow by MODEL_POSITION_GAP in list order,
        /// so the third source gets the start plus two gaps. A repeated Id keeps the position of
        /// its last occurrence.
        /// </summary>
        private Dictionary<Guid, int> BuildQuerySourceIndexMap(DataModel dataModel)
        {
            var result = new Dictionary<Guid, int>();
            var position = CommonConstants.DataModel.STARTING_MODEL_POSITION;
            foreach (var qs in dataModel.QuerySources)
            {
                result[qs.Id] = position;
                position += CommonConstants.DataModel.MODEL_POSITION_GAP;
            }

            return result;
        }

        /// <summary>
        /// Reports the field at the given index when another field of the source has the same
        /// name (compared ignoring case, as column names are); a field is not compared with itself.
        /// </summary>
        private static void CheckDuplicateFieldName(QuerySourceField otherField, QuerySourceField field, int index,
            Action<System.Linq.Expressions.Expression<Func<string>>, int> addDuplicateError)
        {
            if (!ReferenceEquals(otherField, field) && string.Equals(otherField.Name, field.Name, StringComparison.OrdinalIgnoreCase))
            {
                addDuplicateError(() => field.Name, index);
            }
        }

        private void ValidateQuerySources(DataModel dataModel)
        {
            // Only the first query source that has any fields is checked here; a model with no
            // fields anywhere passes.
            var querySource = dataModel.QuerySources.FirstOrDefault(q => q.QuerySourceFields != null && q.QuerySourceFields.Any());
            if (querySource == null)
                return;

            var positions = BuildQuerySourceIndexMap(dataModel);
            var errors = new ModelErrors();
            var fields = new List<QuerySourceField>();
            // Only fields whose State is 0 are kept, so the index in the error location counts
            // within this filtered list, not the source's full field list.
            fields.AddRange(querySource.QuerySourceFields.Where(f => f.State == 0));
            var position = positions[querySource.Id];
            // The error location reuses the position of the checked source, giving text such as
            // "Data Source 3 Field 1".
            Action<System.Linq.Expressions.Expression<Func<string>>, int> addDuplicateError = (property, index) =>
                errors.AddError(property, Messages.DuplicatedColumnName, string.Format("Data Source {0} Field {1}", position, index), ValidationType.ModelValidation);

            // Each named field is compared with every other named field. For fields "Id", "id",
            // "Name", index 0 gets an error for matching index 1 and index 1 for matching index 0.
            // A name used three times adds two errors at each of its indexes.
            for (int i = 0; i < fields.Count; i++)
            {
                var field = fields[i];
                if (string.IsNullOrEmpty(field.Name))
                {
                    errors.AddError(() => field.Name, Messages.ColumnNameRequired, string.Format("Data Source {0} Field {1}", position, i), ValidationType.ModelValidation);
                }
                else
                {
                    foreach (var otherField in fields)
                    {
                        if (!string.IsNullOrEmpty(otherField.Name))
                        {
                            CheckDuplicateFieldName(otherField, field, i, addDuplicateError);
                        }
                    }
                }
            }

            if (errors.HasError())
            {
                throw new TelteraModelException(errors);
            }
        }

        private void ValidateAliases(DataModel dataModel)
        {
            var positions = BuildQuerySourceIndexMap(dataModel);
            var errors = new ModelErrors();
            // The query is deferred, so it is evaluated again by the grouping below and picks up
            // the CategoryId values set in this loop.
            var invalidDataSources = dataModel.QuerySources.Where(q => q.Deleted == false);

            foreach (var invalidQS in invalidDataSources)
            {
                // The category is overwritten with the stored value before grouping, so the
                // submitted CategoryId is not what the per-category check uses.
                invalidQS.CategoryId = Repository.GetQuerySourceById(invalidQS.Id).CategoryId;
                // Aliases are compared ignoring case against every other source in the model,
                // including ones marked deleted.
                var checkValidDataSources = dataModel.QuerySources.FirstOrDefault(x => x.Id != invalidQS.Id && x.Alias.Equals(invalidQS.Alias, StringComparison.OrdinalIgnoreCase));
                var checkQuerySourceName = dataModel.QuerySources.FirstOrDefault(x => x.Id != invalidQS.Id && invalidQS.Alias.Equals(x.Alias, StringComparison.OrdinalIgnoreCase));
                int position;
                if (checkValidDataSources != null || checkQuerySourceName != null)
                {
                    position = positions[invalidQS.Id];
                    errors.AddError(() => invalidQS.Alias, string.Format(Messages.ExistingDataSourceAlias, invalidQS.Alias), string.Format("Data Source Relationship {0}", position), ValidationType.ModelValidation);
                }
            }

            // The second pass compares each non-deleted source with the others in its category,
            // both in the submission and in storage. A clash found by both passes adds two errors
            // for the same source.
            var grouping = invalidDataSources.GroupBy(dq => dq.CategoryId);
            foreach (var grp in grouping)
            {
                var categoryId = grp.Key;
                var allOthers = Repository.GetQuerySourceByCategory(categoryId).Where(x => !x.Deleted);
                foreach (var invalidQS in grp)
                {
                    var checkValidDataSource = grp.FirstOrDefault(v => v.Id != invalidQS.Id && v.Alias.Equals(invalidQS.Alias, StringComparison.OrdinalIgnoreCase));
                    // Stored sources with the same Id are skipped, so a source's own saved copy
                    // never counts as a clash.
                    var checkValidDataSourceInSource = allOthers.FirstOrDefault(v => v.Id != invalidQS.Id && v.Alias.Equals(invalidQS.Alias, StringComparison.OrdinalIgnoreCase));
                    if (checkValidDataSource != null || checkValidDataSourceInSource != null)
                    {
                        int position = positions[invalidQS.Id];
                        errors.AddError(() => invalidQS.Alias, string.Format(Messages.ExistingDataSourceAlias, invalidQS.Alias), string.Format("Data Source Relationship {0}", position), ValidationType.ModelValidation);
                    }
                }
            }

            if (errors.HasError())
            {
                throw new TelteraModelException(errors);
            }
        }

        /// <summary>
        /// Both checks run before anything is thrown, so data-type and duplicate errors are
        /// reported together.
        /// </summary>
        private void ValidateRelationships(List<Relationship> relationships)
        {
            var errors = new ModelErrors();

            var cyclicResults = ValidateRelationshipDataTypes(relationships);
            var existingResults = ValidateRelationshipDuplicates(relationships);

            errors.AddErrors(cyclicResults.Errors);
            errors.AddErrors(existingResults.Errors);

            if (errors.HasError())
            {
                throw new TelteraModelException(errors);
            }
        }

        private ModelErrors ValidateRelationshipDataTypes(List<Relationship> relationships)
        {
            var errors = new ModelErrors();

            var querySourceIds = new List<Guid?>();

            // Despite the list's name, it gathers the join and foreign field Ids, and Distinct
            // then trims the ids shared by several relationships.
            querySourceIds.AddRange(relationships.Where(r => r.JoinFieldId != null).Select(r => r.JoinFieldId));
            querySourceIds.AddRange(relationships.Where(r => r.ForeignFieldId != null).Select(r => r.ForeignFieldId));
            querySourceIds = querySourceIds.Distinct().ToList();

            // With no field Ids the repository is not queried and an empty result is returned.
            if (querySourceIds.Count == default(int))
            {
                return errors;
            }

            var querySourceFields = Repository.GetQuerySourceFieldTelteraDataType(querySourceIds);

            foreach (var relationship in relationships)
            {
                // SelectOnly joins are skipped. Every other join needs both fields to have the
                // same data type, compared ignoring case, so "Int" and "int" match.
                if (!relationship.JoinType.EqualsIgnoreCase(MelsaLor.Framework.Constants.JoinType.SelectOnly))
                {
                    var leftDataType = querySourceFields.FirstOrDefault(f => f.Id == relationship.JoinFieldId).DataType;
                    var rightDataType = querySourceFields.FirstOrDefault(f => f.Id == relationship.ForeignFieldId).DataType;

                    if (!leftDataType.Equals(rightDataType, StringComparison.OrdinalIgnoreCase))
                    {
                        errors.AddError($"Data Source Relationship {relationship.Position}", Messages.InvalidRelationshipDataType, ValidationType.ModelValidation);
                    }
                }
            }

            return errors;
        }

        private ModelErrors ValidateRelationshipDuplicates(List<Relationship> relationships)
        {
            var errors = new ModelErrors();

            var dataIds = new List<Guid>();
            // Query sources from both sides are collected so that stored relationships touching
            // any of them can be loaded.
            dataIds.AddRange(relationships.Select(f => f.JoinQuerySourceId));
            dataIds.AddRange(relationships.Select(f => f.ForeignQuerySourceId));
            dataIds = dataIds.Distinct().ToList();

            var activeIds = relationships.Where(r => !r.Deleted).Select(r => r.Id).ToList();

            var originalRelationships = Repository.GetRelationshipsByQuerySource(dataIds);
            // Stored relationships that are active in this submission are removed, so an edited
            // relationship is not matched against its own saved copy.
            originalRelationships.RemoveAll(o => activeIds.Contains(o.Id));

            var otherRelationships = relationships.Where(r => r.Deleted).ToList();
            // Submitted relationships marked deleted are added to the comparison set, and stored
            // copies of them were not removed above, so they still count as existing.
            originalRelationships.AddRange(otherRelationships);

            foreach (var relationship in relationships)
            {
                if (!relationship.Deleted)
                {
                    // A match needs all four ids to be equal in the same direction; a relationship
                    // with its join and foreign sides swapped is not matched.
                    var existRelationship = originalRelationships.FirstOrDefault(r => r.JoinQuerySourceId == relationship.JoinQuerySourceId
                                                                    && r.JoinFieldId == relationship.JoinFieldId
                                                                    && r.ForeignQuerySourceId == relationship.ForeignQuerySourceId
                                                                    && r.ForeignFieldId == relationship.ForeignFieldId);

                    if (existRelationship != null)
                    {
                        errors.AddError($"Data Source Relationship {relationship.Position}", Messages.ExistingRelationship, ValidationType.ModelValidation);
                    }
                }
            }

            return errors;
        }
        private string EvaluateCalculatedField(QueryTreeBuilderContext parentContext, string format)
        {
            // The evaluator receives the context's query sources, fields, aliases and supported
            // functions along with the expression format. The report fields it finds in the
            // expression are returned as a JSON string.
            var calc = new CalculatedFieldExpressionEvaluation(parentContext.AllQuerySources, parentContext.AllQuerySourceFields, parentContext.AllSourceAlias, string.Empty, format, parentContext.SupportedFunctions);
            return JsonConvert.SerializeObject(calc.GetAllReportFieldFromExpression());
        }

        #endregion
    }
}
