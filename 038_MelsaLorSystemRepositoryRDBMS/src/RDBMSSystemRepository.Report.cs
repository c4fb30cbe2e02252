/*
 * Reads, reconciles and deletes report-related records through Dapper queries, and keeps the
 * relationships stored for a connection in line with the ones bound in memory. SyncRelationships
 * first calls BindRelationshipFields to drop relationships whose sources or fields are not
 * selected, then compares the rest with the stored rows to insert, touch or delete. GetReport runs
 * a fixed pipeline: GetReportBase loads the row and calls RefreshReportParam, then the adaptor
 * converts ids, output formats are updated, and sources are loaded. RefreshReportParam depends on
 * the current UserContext and on a per-tenant connection cache filled by GetConnectionsByTenant.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using System.Transactions;
using MelsaLor.Framework.Utility;
using Newtonsoft.Json;
using StringConstants = MelsaLor.Framework.Constants.StringConstants;
using System.Reflection;
using MelsaLor.Core;
using MelsaLor.Framework.Models;
using Teltera.Synergy.SystemRepository;
using MelsaLor.Framework.Converters;
using MelsaLor.Framework.Models.Contexts;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository
    {
        /// <summary>
        /// Stored relationships are loaded where this connection is either the join side or the
        /// foreign side, and each is matched to an incoming one by its JoinFieldId and
        /// ForeignFieldId pair. Example: stored A(f1,f2) and B(f3,f4) with incoming (f1,f2) and
        /// (f5,f6) inserts (f5,f6) under a new id, keeps A, and deletes B.
        /// </summary>
        private void SyncRelationships(Connection connection)
        {
            // A null list becomes empty so BindRelationshipFields can iterate it, and sync then
            // deletes every stored relationship of the connection.
            connection.Relationships = connection.Relationships ?? new List<Relationship>();
            BindRelationshipFields(connection);
            var relationships = connection.Relationships;

            // This parameterless cleanup runs before the lookup below, so the rows it removes are
            // not among the loaded ones.
            Execute(Queries.DeleteAllObsoleteRelationships);

            var updateList = new List<Relationship>();
            var addList = new List<Relationship>();
            var connectionId = connection.Id;
            var existingRelationships = this.Query<Relationship>(Queries.GetRelationshipsOfConnection,
                new
                {
                    joinConnectionId = connectionId,
                    foreignConnectionId = connectionId
                });

            var keptRelationships = new List<Relationship>();
            foreach (var relationship in relationships)
            {
                // Duplicate incoming pairs both match the same stored row, so that row can be
                // queued for update twice, while duplicates with no match are each inserted.
                var existing = existingRelationships.FirstOrDefault(a => a.JoinFieldId == relationship.JoinFieldId && a.ForeignFieldId == relationship.ForeignFieldId);
                if (existing == null)
                {
                    addList.Add(relationship);
                }
                else
                {
                    keptRelationships.Add(existing);
                    // Only stored rows without a ReportId are queued, and these are the stored
                    // instances, so the update writes a new Modified time rather than the incoming
                    // values.
                    if (!existing.ReportId.HasValue)
                    {
                        updateList.Add(existing);
                    }
                }
            }

            if (addList.Count > 0)
            {
                // Fresh ids are written onto the caller's relationship objects just before they
                // are inserted.
                addList.ForEach(a => a.Id = Guid.NewGuid());
                Execute(Queries.AddRelationship, addList);
            }

            if (updateList.Count > 0)
            {
                updateList.ForEach(a => a.Modified = DateTime.UtcNow);
                Execute(Queries.UpdateRelationship, updateList);
            }

            // keptRelationships holds the same instances taken from existingRelationships, so any
            // stored row not matched above is treated as obsolete.
            var obsoleteRelationships = existingRelationships.Where(a => !keptRelationships.Contains(a)).ToList();
            if (obsoleteRelationships.Any())
            {
                DeleteRelationship(obsoleteRelationships.Select(a => a.Id).ToList());
            }
        }

        /// <summary>
        /// Replaces connection.Relationships with only those whose join and foreign query sources
        /// are selected and whose referenced fields exist in those sources, and silently drops the
        /// others.
        /// </summary>
        private void BindRelationshipFields(Connection connection)
        {
            LoadLogicalQuerySourceFields(connection);
            var boundRelationships = new List<Relationship>();
            // Query sources are nested one level deep, so they are flattened and only the selected
            // ones can anchor a relationship.
            var querySources = connection.DBSource.QuerySources
                .SelectMany(a => a.QuerySources)
                .Where(a => a.Selected)
                .ToList();

            foreach (var relationship in connection.Relationships)
            {
                var joinSource = querySources.FirstOrDefault(a => a.Id == relationship.JoinQuerySourceId);
                var foreignSource = querySources.FirstOrDefault(a => a.Id == relationship.ForeignQuerySourceId);
                if (joinSource != null && foreignSource != null)
                {
                    var joinField = joinSource.QuerySourceFields.FirstOrDefault(a => a.Id == relationship.JoinFieldId);
                    var foreignField = foreignSource.QuerySourceFields.FirstOrDefault(a => a.Id == relationship.ForeignFieldId);
                    if (joinField != null && foreignField != null)
                    {
                        relationship.JoinFieldId = joinField.Id;
                        relationship.ForeignFieldId = foreignField.Id;
                        boundRelationships.Add(relationship);
                    }
                }
            }

            connection.Relationships = boundRelationships;
        }

        #region Report Management Methods

        /// <summary>
        /// Loads the full report definition through the main overload.
        /// </summary>
        public ReportDefinition GetReport(Guid reportId, Func<Guid, List<ReportConnectionParam>> GetReportConnectionParamsByTenant = null, List<ReportDefinition> processedSubReports = null)
        {
            return GetReport(reportId, ReportProperty.ReportDefinition, GetReportConnectionParamsByTenant, processedSubReports);
        }

        /// <summary>
        /// The anonymous object's member names become the Dapper parameter names, so renaming
        /// ternantId changes the parameter the query receives.
        /// </summary>
        public List<Report> GetReportByCategory(Guid? ternantId, Guid? categoryId)
        {
            return this.Query<Report>(Queries.GetReportByCategory,
                new {
                    categoryId,
                    ternantId
                });
        }

        public List<Report> GetReportByCategoryAndSubCategory(Guid? tenantId, Guid? categoryId, Guid? subCategoryId)
        {
            return this.Query<Report>(Queries.GetReportByCategoryAndSubCategory,
                new
                {
                    categoryId,
                    tenantId,
                    subCategoryId
                });
        }

        /// <summary>
        /// Key.Value throws when the key is null. All generated commands run in one
        /// TransactionScope, and an exception leaves it uncompleted so the work rolls back. True
        /// means at least one row was affected.
        /// </summary>
        public virtual bool DeleteReport(ReportKey reportKey, bool hardDelete = false, bool deleteSubscription = true, bool deleteAccessRight = true)
        {
            var queryCommands = Queries.GenerateDeleteReportQuery(reportKey.Key.Value, hardDelete, deleteSubscription, deleteAccessRight);
            int rs;

            using(var trans = new TransactionScope()) 
            {
                rs = Execute(queryCommands);
                trans.Complete();
            }

            return rs != 0;
        }
                
        /// <summary>
        /// Mappings with an empty Id are inserted and the rest updated, while hidden or deleted
        /// ones are chosen separately and deleted after that. It returns true whenever no exception
        /// escapes the scope.
        /// </summary>
        public virtual bool SaveGlobalDatabaseMapping(List<GlobalDatabaseMapping> mappings)
        {
            mappings = mappings ?? new List<GlobalDatabaseMapping>();
            using (var trans = new TransactionScope())
            {
                var addList = mappings.Where(a => a.Id == default(Guid)).ToList();
                var updateList = mappings.Where(a => a.Id != default(Guid)).ToList();
                var deleteList = mappings.Where(a => a.IsHidden || a.IsDeleted).ToList();
                this.Insert(addList);
                this.Update(updateList, false);
                this.Delete(deleteList, false);
                trans.Complete();
            }
            return true;            
        }
        #endregion

        /// <summary>
        /// Get the report's setting (no Query, Parts, Fields, and other fields which contains Many records)
        /// </summary>
        public ReportDefinition GetReportInformation(Guid reportId, Func<Guid, List<ReportConnectionParam>> getReportConnectionParamsByTenant = null)
        {
            // No sub-report list and no extra properties are passed.
            return GetReport(reportId, ReportProperty.Information, getReportConnectionParamsByTenant, null, ReportExtraProperty.None);
        }

        /// <summary>
        /// The query generator fills the parameters through the ref argument. Only the first row of
        /// the first result set is read under ReadUncommitted isolation, so a missing report yields
        /// null and the steps after the query handle that.
        /// </summary>
        public ReportDefinition GetReportBase(Guid reportId, ReportProperty reportProperty, Func<Guid, List<ReportConnectionParam>> getReportConnectionParamsByTenant = null, ReportExtraProperty extraProperty = ReportExtraProperty.None)
        {
            object parameters = new DynamicParameters();
            var queryCommand = Queries.GenerateGetReportById(reportId, reportProperty, ref parameters, extraProperty);
            var commandTimeout = SystemRepoSettings.CommandTimeout;

            var report = new ReportDefinition();

            TransactionUtil.QueryUnderTransactionScope(() =>
                {
                    using (var conn = OpenConnection())
                    {
                        using (var results = conn.QueryMultiple(queryCommand, parameters, transaction: null, commandTimeout: commandTimeout))
                        {
                            report = results.Read<ReportDefinition>().FirstOrDefault();
                        }
                    }
                },
                System.Transactions.IsolationLevel.ReadUncommitted, TransactionScopeOption.Required, commandTimeout);
            
            
            RefreshReportParam(report);

            // When the delegate supplies params, they replace the refreshed ones and are also
            // re-serialized, so Params and ReportParams match.
            var reportParams = getReportConnectionParamsByTenant != null ? getReportConnectionParamsByTenant(reportId) : null;

            if (reportParams != null && report != null)
            {
                report.Params = JsonConvert.SerializeObject(reportParams);
                report.ReportParams = reportParams;
            }

            return report;
        }

        /// <summary>
        /// Rewrites the report's Params JSON so each connection parameter and category points at
        /// the ids of the connections visible to the resolved tenant. A report with no Params is
        /// left as it is.
        /// </summary>
        public void RefreshReportParam(Report report)
        {
            if(report == null || report.Params == null)
            {
                return;
            }

            var lstReportConnParam = JsonConvert.DeserializeObject<List<ReportConnectionParam>>(report.Params);
            // Example: a system admin with no current tenant gives null here, and a non-global
            // report then falls back to its own TenantId, while global reports always use null.
            var tenantId = UserContext.Current.CurrentUser.SystemAdmin ? UserContext.Current.CurrentTenant?.Id : UserContext.Current.CurrentUser.TenantId;

            if (report.IsGlobal)
            {
                tenantId = null;
            }
            else
            {
                tenantId = tenantId ?? report.TenantId;
            }

            // GetConnectionsByTenant is passed as the loader for this tenant's cache entry, so the
            // database query is not issued on each call here.
            var connectionsInTenant = AppCache.Instance.GetOrAddConnectionsByTenant(tenantId, () => GetConnectionsByTenant(tenantId));

            var logger = LogManager?.GetLogger(this.GetType());

            foreach(var reportConnParam in lstReportConnParam)
            {
                // Lookup is by id first, then by a case-sensitive name match, and the matched id
                // is copied back so a parameter found by name gets this tenant's id.
                var connection = connectionsInTenant.FirstOrDefault(a => reportConnParam.Id == a.Id) ?? connectionsInTenant.FirstOrDefault(a => string.Equals(reportConnParam.Name, a.Name));
                if(connection != null)
                {
                    reportConnParam.Id = connection.Id;
                    foreach(var reportCategory in reportConnParam.Categories)
                    {
                        // A category id equal to a query source's DatabaseObjectId becomes that
                        // source's Id, otherwise it keeps its old value.
                        reportCategory.Id = connection.DBSource.QuerySources.FirstOrDefault(a => a.DatabaseObjectId == reportCategory.Id)?.Id ?? reportCategory.Id;
                    }
                }
                else
                {
                    // Unmatched parameters stay as they were and are only logged, and nothing is
                    // logged when no LogManager is set.
                    logger?.Error(string.Format("RefreshReportParam: Missing data for ReportParam.Id {0},  ReportParam.Name: {1},  Report.Name: {2}", reportConnParam.Id, reportConnParam.Name, report.Name));
                }
            }

            report.Params = JsonConvert.SerializeObject(lstReportConnParam);
        }


        /// <summary>
        /// Each result row is mapped into a connection and a category, but the category is ignored.
        /// The dictionary returns the first instance per Id, so three rows for one connection give
        /// one object three times and Distinct reduces them to one.
        /// </summary>
        private List<Connection> GetConnectionsByTenant(Guid? tenantId)
        {
            var query = Queries.GetConnectionWithSchemaByTenantId(tenantId);

            List<Connection> result;
            using (var conn = OpenConnection())
            {
                var connectionsInTenant = new Dictionary<Guid, Connection>();
                result = conn.Query<Connection, QuerySourceCategory, Connection>(query, (connection, category) =>
                {
                    Connection connectionEntry;

                    if (!connectionsInTenant.TryGetValue(connection.Id, out connectionEntry))
                    {
                        connectionEntry = connection;
                        connectionsInTenant.Add(connection.Id, connection);
                    }

                    return connectionEntry;
                }).Distinct().ToList();
            }

            return result;
        }

        /// <summary>
        /// Order matters: the adaptor works on the refreshed base report, formats are applied to
        /// its result, and sources are loaded last.
        /// </summary>
        public virtual ReportDefinition GetReport(Guid reportId, ReportProperty reportProperty, Func<Guid, List<ReportConnectionParam>> getReportConnectionParamsByTenant = null, List<ReportDefinition> processedSubReports = null, ReportExtraProperty extraProperty = ReportExtraProperty.None)
        {
            //get the definition list of UIFormat
            var uiFormats = DataFormats.All.Where(x => x.Type == FormatType.UIFormat).ToList();

            //Get the report base data
            var report = GetReportBase(reportId, reportProperty, getReportConnectionParamsByTenant, extraProperty);

            //Convert the new version of report
            var reportAdapter = new ReportDefinitionAdaptor(report, this, processedSubReports);
            // The adaptor can replace the report instance, so the result is reassigned before the
            // later steps.
            report = reportAdapter.ConvertToFixIdFormat(getReportConnectionParamsByTenant);

            //Update the output data format
            UpdateOutputDataFormat(report, uiFormats);

            report = LoadReportSources(report);

            return report;
        }

        /// <summary>
        /// Gets the report using the new format.
        /// </summary>
        /// <param name="reportId">The report identifier.</param>
        public virtual ReportDefinition GetReportWithNewFormat(Guid reportId, ReportProperty reportProperty, Func<Guid, List<ReportConnectionParam>> getReportConnectionParamsByTenant = null)
        {
            // Unlike GetReport, this asks the query for the FixIdFormat extra and skips the
            // adaptor, format and source steps, only parsing the stored JSON.
            var report = this.GetReportBase(reportId, reportProperty, getReportConnectionParamsByTenant, ReportExtraProperty.FixIdFormat);

            // The typed lists are filled only when the JSON text is non-empty, and otherwise they
            // keep their defaults.
            if(!string.IsNullOrEmpty(report.Params))
            {
                report.ReportParams = JsonConvert.DeserializeObject<List<ReportConnectionParam>>(report.Params);
            }
            if(!string.IsNullOrEmpty(report.Relationships))
            {
                report.ReportRelationship = JsonConvert.DeserializeObject<List<Relationship>>(report.Relationships);
            }
            return report;
        }        

        /// <summary>
        /// Gets the Draft version of report identified by draftId from TemporaryData table.
        /// </summary>
        /// <param name="draftId">The Temporary data identifier (draft identifier).</param>
        /// <param name="tenantId">The tenant identifier.</param>
        /// <param name="userId">The user identifier.</param>
        public ReportDefinition GetReportAsDraft(Guid draftId, Guid? tenantId = default(Guid?), Guid? userId = default(Guid?))
        {
            // Null tenant or user ids are passed as Guid.Empty. A missing draft gives null instead
            // of throwing.
            var tempReport = GetTemporaryData(draftId, tenantId.GetValueOrDefault(), userId.GetValueOrDefault());
            if (tempReport == null)
            {
                return null;
            }
            // Null JSON values are skipped so constructor defaults remain, and the custom
            // converter reads the report part content.
            var report = JsonConvert.DeserializeObject<ReportDefinition>(tempReport.ObjectData,
                new JsonSerializerSettings()
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    Converters = new List<JsonConverter> { new ReportPartContentConverter() }
                });
            // The draft takes the object id stored with the temporary row, overriding any Id
            // inside the JSON.
            report.Id = tempReport.ObjectId;          

            report = LoadReportSources(report);
            return report;
        }
    }
}
