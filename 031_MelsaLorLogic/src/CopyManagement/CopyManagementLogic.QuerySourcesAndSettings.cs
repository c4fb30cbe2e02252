/*
 * Copies reporting metadata and advanced settings from a source onto target connections and
 * tenants. Each settings copier reads the source's settings once, then walks the workspace
 * tenants. It skips a tenant when IsNotNullAndEquals reports the source hash (from
 * ComputeSettingsHash) equal to the tenant's own, or when the tenant's copy option is false.
 * Otherwise it saves the shared setting object, retargeted to that tenant. CopyConnectionGraph
 * aligns destination connections, categories and query sources with the first non-deleted source
 * connection. CleanConnections drops unchecked connections and schemas, and the two query source
 * copiers reload field lists from the data source and persist them in batches.
 */
using MelsaLor.DataAdaptor;
using MelsaLor.Framework;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.CopyManagement;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Contracts;
using MelsaLor.SystemRepository;
using MelsaLor.Logic.Tenant;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Transactions;

namespace MelsaLor.Logic.CopyManagement
{
    public partial class CopyManagementLogic : BusinessLogicBase, ICopyManagementLogic
    {
        #region Extensibilities
        /// <summary>
        /// CopyQuerySourceFields
        /// </summary>
        /// <param name="connectionData"></param>
        /// <param name="querySources"></param>
        private void CopyQuerySourceFields(Connection connectionData, List<QuerySource> querySources)
        {
            // The adaptor is chosen by the connection's server type and is reused for every query
            // source in the loop.
            var connectionAdaptor = extensibility.GetDataSourceAdaptor(connectionData.ServerTypeId);
            // Only stored procedures and views are processed; query sources of any other type keep
            // their fields untouched.
            var SPandViewres = querySources.Where(x => x.Type == QuerySource.QuerySourceConstants.SP || x.Type == QuerySource.QuerySourceConstants.View).ToList();
            var result = new List<QuerySourceField> { };
            var insertsfql = new List<QuerySourceField> { };
            foreach (var querySourceItem in SPandViewres)
            {
                // Ids of the item's calculated fields are taken from the in-memory list and passed
                // with the item's id to DeleteObsoleteQuerySourceField before any reload.
                var targetQuerySourceFieldIds =
                           querySourceItem.QuerySourceFields.Where(x => x.IsCalculated)
                               .Select(y => y.Id).ToList();

                //Remove old calculated fields
                Repository.DeleteObsoleteQuerySourceField(
                    targetQuerySourceFieldIds, querySourceItem.Id);

                //Reload extended property values
                dynamic extendedProperties = connectionAdaptor.GetExtendedProperties(querySourceItem.ExtendedProperties);
                // Fields are loaded from the database only when the adaptor reports no extended
                // properties for this query source; otherwise nothing is added to the batch for
                // it.
                if (!extendedProperties.IsExtendedPropertiesExist)
                {
                    var rollbackWhenUpdateSP = GlobalSetting.RollbackSPWhenLoadSchema;
                    insertsfql = new List<QuerySourceField>();

                    if (rollbackWhenUpdateSP)
                    {
                        // The scope is disposed without Complete, so any work enlisted in it while
                        // loading the fields is rolled back when the using block ends; the same
                        // flag is also passed to LoadFields.
                        using (var transactionOp = new TransactionScope(TransactionScopeOption.Required))
                        {
                            insertsfql =
                               connectionAdaptor.LoadFields(
                                   connectionData.ConnectionString.Decrypt(SystemConfiguration.PassPhrase), string.Empty, querySourceItem.QuerySourceCategoryName,
                                   querySourceItem.Name, rollbackWhenUpdateSP);
                        }
                    }
                    else
                    {
                        // Without the rollback setting the same load runs outside any transaction
                        // scope created here.
                        insertsfql =
                                connectionAdaptor.LoadFields(
                                    connectionData.ConnectionString.Decrypt(SystemConfiguration.PassPhrase), string.Empty, querySourceItem.QuerySourceCategoryName,
                                    querySourceItem.Name, rollbackWhenUpdateSP);
                    }


                    // Each loaded field inherits usage and category name from its query source,
                    // copies its CalculatedField into FunctionName and is marked exportable.
                    insertsfql.ForEach(p =>
                    {
                        p.Usage = querySourceItem.Usage;
                        p.CategoryName = querySourceItem.QuerySourceCategoryName;
                        p.FunctionName = p.CalculatedField;
                        p.IsExportable = true;
                    });
                    result.AddRange(insertsfql);
                }
            }
            // Fields from every qualifying query source are inserted in one call after the loop;
            // with no qualifying items the list passed is empty.
            Repository.InsertCalculatedFields(result);
        }
        #endregion

        #region Connection Management
        /// <summary>
        /// CopyQuerySources
        /// </summary>
        /// <param name="connectionData"></param>
        /// <param name="querySources"></param>
        private void CopyQuerySources(Connection connectionData, List<QuerySource> querySources)
        {
            // A null or empty list returns before the adaptor or security settings are fetched, so
            // nothing is written.
            if (querySources == null || querySources.Count == 0) return;
            var connectionAdaptor = extensibility.GetDataSourceAdaptor(connectionData.ServerTypeId);
            // Security settings of the connection's tenant are read before any insert and written
            // back only if at least one field is inserted.
            var securitySetting = advancedSettingLogic.GetSecuritySettings(connectionData.TenantId);
            var inserts = new List<QuerySourceField>();
            foreach (var querySource in querySources)
            {
                // Each copied query source receives a fresh id and is flagged as a new, selected,
                // non-deleted insert, so a copy never reuses the id it arrived with.
                querySource.Id = Guid.NewGuid();
                querySource.PhysicalChange = PhysicalChange.NewInsert;
                querySource.Selected = true;
                querySource.Deleted = false;
                var relationedFields = new List<QuerySourceField>();
                try
                {
                    // Fields are derived from the query source's custom definition through the
                    // decrypted connection string. If loading throws, the exception is discarded,
                    // relationedFields stays an empty list and the query source keeps whatever
                    // QuerySourceFields it already had.
                    relationedFields =
                        connectionAdaptor.LoadCustomQuerySourceFields(
                            connectionData.ConnectionString.Decrypt(SystemConfiguration.PassPhrase), querySource.CustomDefinition);
                    querySource.QuerySourceFields = relationedFields;
                }
                catch (Exception)
                {

                }
                // Same field stamping as in CopyQuerySourceFields: usage and category come from
                // the parent query source and FunctionName mirrors CalculatedField.
                relationedFields.ForEach(p =>
                {
                    p.Usage = querySource.Usage;
                    p.CategoryName = querySource.QuerySourceCategoryName;
                    p.FunctionName = p.CalculatedField;
                    p.IsExportable = true;
                });
                inserts.AddRange(relationedFields);
            }
            // All query sources are stored in one call even when none of them yielded fields;
            // fields follow in a second call only when any were loaded.
            Repository.AddQuerySource(querySources);
            if (inserts.Count > 0)
            {
                Repository.AddQuerySourceFields(inserts);
                bool saveRet = advancedSettingLogic.SaveSecuritySettings(securitySetting);

            }
        }
        #endregion

        #region Setting Management
        /// <summary>
        /// CopyPerformanceSettings
        /// </summary>
        /// <param name="wokspace"></param>
        private void CopyPerformanceSettings(WorkspaceDetail wokspace, string srcTenantHashed)
        {
            // The source workspace's settings are read once and the same object is retargeted and
            // saved for each tenant in turn, so after the loop its TenantId holds the last tenant
            // saved.
            var srcSetting =
                advancedSettingLogic.GetPerformanceSettings(wokspace.SourceId.EmptyToNull());

            for(int index = 0; index < wokspace.WorkspaceTenants.Count; index++)
            {
                try
                {
                    var tenant = wokspace.WorkspaceTenants[index];
                    // Hashing runs for every tenant, including those whose copy option is false,
                    // since the option is checked only after the hash comparison.
                    var hashed = ComputeSettingsHash(tenant.TenantId);
                    // The save path runs only when IsNotNullAndEquals returns false for the source
                    // hash and this tenant's hash, so a tenant reported equal is left as it is.
                    if (!srcTenantHashed.IsNotNullAndEquals(hashed))
                    {
                        // A null TenantId is looked up under Guid.Empty through GetValueOrDefault.
                        if (wokspace.CopyAdvancedSettingOption[tenant.TenantId.GetValueOrDefault()] == false)
                        {
                            continue;
                        }
                        srcSetting.TenantId = tenant.TenantId;
                        // Modified is stamped with UTC time per tenant just before the save.
                        srcSetting.Modified = DateTime.UtcNow;
                        var result = advancedSettingLogic.SavePerformanceSettings(srcSetting);
                    }
                }
                catch (TelteraModelException ex)
                {
                    // Only TelteraModelException is caught. Its messages are logged and the
                    // exception is rethrown, so one failing tenant stops the loop for the tenants
                    // after it.
                    ex.Messages.ForEach(m => Log.Error(string.Join(" ", m.Messages), ex));
                    throw ex;
                }
            }
        }
        /// <summary>
        /// CopySecuritySettings
        /// </summary>
        /// <param name="wokspace"></param>
        private void CopySecuritySettings(WorkspaceDetail wokspace, string srcTenantHashed)
        {
            // Same flow as CopyPerformanceSettings applied to security settings; the one fetched
            // object is retargeted to each qualifying tenant before it is saved.
            var srcSetting =
                advancedSettingLogic.GetSecuritySettings(wokspace.SourceId.EmptyToNull());

            for(int index = 0; index < wokspace.WorkspaceTenants.Count; index++)
            {
                try
                {
                    var tenant = wokspace.WorkspaceTenants[index];
                    var hashed = ComputeSettingsHash(tenant.TenantId);
                    if (!srcTenantHashed.IsNotNullAndEquals(hashed))
                    {
                        if (wokspace.CopyAdvancedSettingOption[tenant.TenantId.GetValueOrDefault()] == false)
                        {
                            continue;
                        }
                        srcSetting.TenantId = tenant.TenantId;
                        srcSetting.Modified = DateTime.UtcNow;
                        var result = advancedSettingLogic.SaveSecuritySettings(srcSetting);
                    }
                }
                catch (TelteraModelException ex)
                {
                    // As in the performance copy, the messages are logged and the exception is
                    // rethrown, ending the loop at the failing tenant.
                    ex.Messages.ForEach(m => Log.Error(string.Join(" ", m.Messages), ex));
                    throw ex;
                }
            }
        }
        /// <summary>
        /// CopyOtherSettings
        /// </summary>
        /// <param name="wokspace"></param>
        private void CopyOtherSettings(WorkspaceDetail wokspace, string srcTenantHashed)
        {
            // Same flow again for the remaining settings group, using GetOtherSettings and
            // SaveOtherSettings.
            var srcSetting =
                advancedSettingLogic.GetOtherSettings(wokspace.SourceId.EmptyToNull());
            for(int index = 0; index < wokspace.WorkspaceTenants.Count; index++)
            {
                try
                {
                    var tenant = wokspace.WorkspaceTenants[index];
                    var hashed = ComputeSettingsHash(tenant.TenantId);
                    if (!srcTenantHashed.IsNotNullAndEquals(hashed))
                    {
                        if (wokspace.CopyAdvancedSettingOption[tenant.TenantId.GetValueOrDefault()] == false)
                        {
                            continue;
                        }
                        srcSetting.TenantId = tenant.TenantId;
                        srcSetting.Modified = DateTime.UtcNow;
                        var result = advancedSettingLogic.SaveOtherSettings(srcSetting);
                    }
                }
                catch (TelteraModelException ex)
                {
                    ex.Messages.ForEach(m => Log.Error(string.Join(" ", m.Messages), ex));
                    throw ex;
                }
            }
        }

        /// <summary>
        /// CopyDataSourceCategories
        /// </summary>
        /// <param name="wokspace"></param>
        private void CopyDataSourceCategories(WorkspaceDetail wokspace, string srcTenantHashed)
        {
            // Categories of the source workspace are read once and reused across all tenants.
            var workspaceSetting = advancedSettingLogic.GetDataSourceCategories(wokspace.SourceId.EmptyToNull());
            for(int index = 0; index < wokspace.WorkspaceTenants.Count; index++)
            {
                try
                {
                    var tenant = wokspace.WorkspaceTenants[index];
                    var hashed = ComputeSettingsHash(tenant.TenantId);
                    if (!srcTenantHashed.IsNotNullAndEquals(hashed))
                    {
                        if (wokspace.CopyAdvancedSettingOption[tenant.TenantId.GetValueOrDefault()] == false)
                        {
                            continue;
                        }
                        //Only update when record inserted
                        var currentSetting = advancedSettingLogic.GetDataSourceCategories(tenant.TenantId);
                        // Only categories whose Id is absent from the tenant's current list are
                        // kept; source ids {1,2,3} against current {2} yield {1,3}, and categories
                        // the tenant already has are not changed by this copy.
                        var inserted = workspaceSetting.Where(p => currentSetting.All(c => c.Id != p.Id)).ToList();
                        inserted.ForEach(p =>
                        {
                            // TenantId is set on the shared source objects themselves, so a
                            // category sent for one tenant is relabelled when a later tenant also
                            // lacks it.
                            p.TenantId = tenant.TenantId;
                        });
                        // UpdateDataSourceCategory is called even when nothing is missing, then
                        // with an empty list.
                        advancedSettingLogic.UpdateDataSourceCategory(inserted);
                    }

                }
                catch (TelteraModelException ex)
                {
                    ex.Messages.ForEach(m => Log.Error(string.Join(" ", m.Messages), ex));
                    throw ex;
                }
            }
        }
        #endregion

        #region Util
        /// <summary>
        /// ComputeSettingsHash
        /// </summary>
        /// <param name="tenantId"></param>
        /// <returns></returns>
        private string ComputeSettingsHash(Guid? tenantId)
        {
            // The id goes through EmptyToNull before the four lookups, the same mapping the copy
            // methods apply to the workspace source id.
            tenantId = tenantId.EmptyToNull();
            var result = new StringBuilder();

            var performanceSetting = advancedSettingLogic.GetPerformanceSettings(tenantId);
            var categories = advancedSettingLogic.GetDataSourceCategories(tenantId);
            var securitySetting = advancedSettingLogic.GetSecuritySettings(tenantId);
            var otherSetting = advancedSettingLogic.GetOtherSettings(tenantId);

            // Tenant ids are blanked and tenant fields emptied so that two tenants with otherwise
            // identical settings serialize to identical JSON and therefore the same hash.
            performanceSetting.TenantId = Guid.Empty;
            securitySetting.TenantId = Guid.Empty;
            securitySetting.TenantFields = new List<TenantField>();
            otherSetting.TenantId = Guid.Empty;
            // Categories contribute only their names, sorted, so lookup order and other category
            // properties do not change the hash; names B and A give the string "A,B".
            var catStr = string.Join(",", categories.OrderBy(p => p.Name).Select(p =>
            {
                return p.Name;
            }));
            // The three JSON strings and the category names are concatenated without separators,
            // and the MD5 of the whole text is returned.
            result.Append(JsonConvert.SerializeObject(performanceSetting))
                .Append(JsonConvert.SerializeObject(securitySetting))
                .Append(JsonConvert.SerializeObject(otherSetting))
                .Append(catStr);
            return FieldUtil.GetMd5Hash(result.ToString());
        }

        /// <summary>
        /// ComputeTenantPermissionHash
        /// </summary>
        /// <param name="tenantId"></param>
        /// <returns></returns>
        private string ComputeTenantPermissionHash(Guid? tenantId)
        {
            // An unknown tenant yields an empty string instead of a hash; otherwise the hash
            // covers only the tenant's PermissionData serialized as JSON.
            var tenant = tenantLogic.GetTenantById(tenantId);
            if (tenant == null)
            {
                return string.Empty;
            }
            return FieldUtil.GetMd5Hash(JsonConvert.SerializeObject(tenant.PermissionData));
        }
        #endregion

        /// <summary>
        /// Copy Connection And Data Source Categories
        /// </summary>
        /// <param name="srcConnections"></param>
        /// <param name="destConnections"></param>
        private void CopyConnectionGraph(List<Connection> srcConnections, List<Connection> destConnections)
        {
            // Null lists are replaced locally, and if either side is empty the method returns
            // without changing anything.
            srcConnections = srcConnections ?? new List<Connection>();
            destConnections = destConnections ?? new List<Connection>();

            if (!srcConnections.Any() || !destConnections.Any())
            {
                return;
            }

            // Deleted source connections are ignored; the first remaining one is the single
            // template for all destination connections, categories and query sources below.
            var srcActiveConnections = srcConnections.Where(c => c.Deleted != true).ToList();
            // Custom query categories are excluded from the source side, so a destination category
            // can only take an id from a non-custom source category.
            var srcCategories = srcActiveConnections
                .SelectMany(c => c.QuerySourceCategories).Where(p => p.IsCustomQuery == false)
                .ToList();
            // This sequence is deferred, so it is re-evaluated on each FirstOrDefault call in the
            // query source loop; deleted query sources are filtered out.
            var srcQuerySources = srcCategories
                .SelectMany(cat => cat.QuerySources).Where(qs => qs.Deleted != true);

            // ToList copies only the list; the Connection objects are the same instances, so
            // changes below land on the caller's destination connections.
            var copyConnections = destConnections.ToList();
            var copyCategories = copyConnections.SelectMany(c => c.QuerySourceCategories).ToList();
            var copyQuerySources = copyCategories.SelectMany(cat => cat.QuerySources).ToList();

            //copy Connection
            copyConnections.ForEach(c =>
            {
                // Every destination connection takes the connection string and server type of the
                // first active source connection. Creator and modifier fields change only when a
                // current user exists, while Modified is always set.
                c.ConnectionString = srcActiveConnections[0].ConnectionString;
                c.CreatedBy = CurrentUser != null ? CurrentUser.UserName : c.CreatedBy;
                c.Created = CurrentUser != null ? DateTime.UtcNow : c.Created;
                c.ModifiedBy = CurrentUser != null ? CurrentUser.UserName : c.ModifiedBy;
                c.Modified = DateTime.UtcNow;
                // Copy database type
                c.ServerTypeId = srcActiveConnections[0].ServerTypeId;

            });

            //copy QuerySourceCategory
            copyCategories.ForEach(cat =>
            {
                // A destination category adopts the id of the source category from that first
                // connection with the same category type and name; unmatched categories keep their
                // own id.
                var originalCategory =
                    srcCategories.FirstOrDefault(
                        c =>
                            c.ConnectionId == srcActiveConnections[0].Id && c.CategoryType == cat.CategoryType &&
                            c.Name == cat.Name);
                if (originalCategory != null)
                {
                    cat.Id = originalCategory.Id;
                    cat.Modified = DateTime.UtcNow;
                    cat.ModifiedBy = CurrentUser != null
                        ? CurrentUser.UserName
                        : cat.ModifiedBy;
                }
            });

            //copy QuerySource
            copyQuerySources.ForEach(qs =>
            {
                // A source query source matches when it belongs to a category of the first
                // connection with the destination category's name and has the same type and name,
                // so same-named query sources of different types stay apart.
                var originalQuerySource =
                    srcQuerySources.FirstOrDefault(
                        q =>
                            //Fixed bug : if same name in the same category but difference type, error occurs
                            srcCategories.Any(c => c.ConnectionId == srcActiveConnections[0].Id &&
                                c.Name == qs.QuerySourceCategory.Name && c.QuerySources.Contains(q)) &&
                            q.Type == qs.Type && q.Name == qs.Name);
                if (originalQuerySource != null)
                {
                    // The stamps and the new category reference are written onto the matched
                    // source query source. Its category becomes a stub carrying only the
                    // destination CategoryId, or Guid.Empty when that is null.
                    originalQuerySource.UserCreated = CurrentUser != null
                        ? CurrentUser.UserName
                        : qs.UserCreated;
                    originalQuerySource.Created = DateTime.UtcNow;
                    originalQuerySource.ModifiedBy = CurrentUser != null
                        ? CurrentUser.UserName
                        : qs.ModifiedBy;
                    originalQuerySource.Modified = DateTime.UtcNow;
                    originalQuerySource.QuerySourceCategory = new QuerySourceCategory
                    {
                        Id = qs.CategoryId.GetValueOrDefault()
                    };
                    // Only matched destination query sources are marked selected and not deleted;
                    // unmatched ones keep their flags.
                    qs.Selected = true;
                    qs.Deleted = false;
                }
            });
        }

        /// <summary>
        /// Clean Connections
        /// </summary>
        /// <param name="connections"></param>
        private void CleanConnections(List<Connection> connections)
        {
            // A null argument becomes a local empty list, so the call then has no effect for the
            // caller.
            connections = connections ?? new List<Connection>();
            // Connections are removed first, so categories are pruned only on connections that
            // remain.
            connections.RemoveAll(IsConnectionUnselectedAndNotCopied);
            connections.ForEach(PruneConnectionCategories);
        }

        /// <summary>
        /// A connection neither checked nor holding a query source of a copied report is not copied.
        /// </summary>
        private static bool IsConnectionUnselectedAndNotCopied(Connection connection)
        {
            // A connection stays when it is checked or when CopyManagementUtil finds in it a query
            // source belonging to a copied report.
            return !connection.Checked && !CopyManagementUtil.ContainsBelongToCopiedReportQuerySource(connection);
        }

        /// <summary>
        /// Drops the connection's schemas that are neither checked nor hold a query source of a copied report.
        /// </summary>
        private static void PruneConnectionCategories(Connection connection)
        {
            // A connection without categories is skipped by the null-conditional call; otherwise
            // schemas are kept on the same checked-or-used rule as connections.
            connection.QuerySourceCategories?.RemoveAll(schema => !schema.Checked && !CopyManagementUtil.ContainsBelongToCopiedReportQuerySource(schema));
        }
    }
}
