/*
 * Oracle implementation of the system repository, exported through MEF as a shared
 * ISystemRepository. Every statement this class issues goes through the Query, QueryParentChild or
 * Execute overrides. These rewrite the SQL with a lazily created Oracle normalizer workflow and
 * register Dapper type handlers, then hand off to the RDBMSSystemRepository base. Entity writes
 * take their SQL from a fresh QueryCommand and build anonymous parameter objects from the models,
 * wrapping text columns such as serialized JSON in OracleClobParameter. Generated multi-statement
 * SQL is split on QueryCommand.CLEANDATA_SPLIT_POINT and run by ExecuteQuery inside one
 * transaction scope. The merge methods partition child rows by EntityState and run inserts,
 * deletes and updates in that order, and several update paths pass sent and affected row counts to
 * HandleConcurrentExecution.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;

using Dapper;

using MelsaLor.Framework;
using MelsaLor.Framework.Components.SequenceWorkflows;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.CopyManagement;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.QueryNormalizer.Oracle;

using Newtonsoft.Json;

using Oracle.ManagedDataAccess.Client;

namespace MelsaLor.SystemRepository.RDBMS.Oracle
{
    /// <summary>
    /// Exported through MEF as an ISystemRepository with a ServerType metadata string.
    /// CreationPolicy.Shared makes the container hand out a single instance, so the lazily built
    /// normalizer below is shared by every caller of that instance.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.Shared)]
    [ExportMetadata("ServerType", "93942448-C715-4F98-85E2-9292ED7CA4BC|ORACL|[ORACL] Oracle")]
    [Export(typeof(ISystemRepository))]
    public class OracleSystemRepository : RDBMSSystemRepository
    {
        /// <summary>
        /// The script file resource name
        /// </summary>
        private const string SCRIPT_FILE_RESOURCE = "MelsaLor.SystemRepository.RDBMS.Oracle.Resources.SQLScripts._1._0.TelteraDBSchema.sql";

        /// <summary>
        /// Backing field for QueryNormalizer. It stays null until the property is first read, then
        /// holds the one workflow reused for every statement this instance runs.
        /// </summary>
        private ISequenceWorkflow<OracleQueryNormalizerActivity, QueryNormalizerContext> queryNormalizer;

        /// <summary>
        /// All setup is left to the base constructor; the normalizer and the type handlers are
        /// created on first use, not here.
        /// </summary>
        public OracleSystemRepository() : base()
        {
        }

        protected override List<string> StaticDataFiles
        {
            get
            {
                // Each access builds a fresh list holding the role, workspace and API-user static
                // data strings from DefaultStaticDataStore, in that order.
                return new List<string> {
                    MigrationScripts._1._0.DefaultStaticDataStore.DefaultStaticRoleDataQueryString,
                    MigrationScripts._1._0.DefaultStaticDataStore.DefaultWorkspaceData,
                    MigrationScripts._1._0.DefaultStaticDataStore.DefaultApiUserQuery
                };
            }
        }

        protected ISequenceWorkflow<OracleQueryNormalizerActivity, QueryNormalizerContext> QueryNormalizer
        {
            get
            {
                // Created on first read rather than in the constructor; after that the same
                // SequenceWorkflow instance serves Query, QueryParentChild and Execute.
                if (queryNormalizer == null)
                    queryNormalizer = new SequenceWorkflow<OracleQueryNormalizerActivity, QueryNormalizerContext>();
                return queryNormalizer;
            }
        }

        /// <summary>
        /// Each read returns a new MelsaLor.Oracle.OracleConnection object, so callers do not share
        /// one connection object through this property.
        /// </summary>
        public override IConnection Connection { get { return new MelsaLor.Oracle.OracleConnection(); } }

        public override IQueryCommand Queries
        {
            // Each read returns a new QueryCommand, so every Queries.X use below works on its own
            // instance.
            get { return new QueryCommand(); }
        }

        public override string LoadProvisionScript(string connectionString)
        {
            // Get script file from assembly resource
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();
            // Reads the provisioning SQL embedded in this assembly under SCRIPT_FILE_RESOURCE. If
            // that name matches no embedded resource, GetManifestResourceStream returns null and
            // the StreamReader constructor throws ArgumentNullException.
            var scriptFile = assembly.GetManifestResourceStream(SCRIPT_FILE_RESOURCE);

            // Read script content from file
            using (var sr = new System.IO.StreamReader(scriptFile))
            {
                // The whole script comes back as one string. Disposing the reader at the end of
                // the using block also closes the resource stream.
                var script = sr.ReadToEnd();
                return script;
            }
        }

        protected override List<T> Query<T>(string sql, object param = null, IDbTransaction transaction = null, bool buffered = true, int? commandTimeout = null, bool isStoredProcedure = false, bool unbuffered = false, bool isTextCommand = true, CommandType? commandType = null)
        {
            // Every statement is first rewritten by the Oracle normalizer. The SQL goes in as
            // context.Query, the workflow's activities may replace it, and the resulting text
            // replaces sql before anything reaches the base class. QueryParentChild and Execute
            // repeat these same three steps.
            var context = new QueryNormalizerContext { Query = sql };
            QueryNormalizer.Execute(context);
            sql = context.Query;

            // Registers the Boolean and Guid handlers on Dapper's static SqlMapper before the base
            // query runs, so that result mapping for those types goes through them.
            AddTypeHandlers();
            // The base method already returns a List, so AsList hands back that same list.
            // Whatever buffered and unbuffered ask for, callers of this override always get a
            // fully materialised list.
            return base.Query<T>(sql, param, transaction, buffered, commandTimeout, isStoredProcedure, unbuffered, isTextCommand, commandType).AsList();
        }

        public override List<TParent> QueryParentChild<TParent, TChild, TSubChild>(string sql, Guid? tenantId, Func<TParent, Guid> parentKeySelector, Func<TParent, IList<TChild>> childSelector, Func<TParent, bool> filterParent, Func<TChild, bool> filterChildren, Func<TSubChild, bool> filterSubChildren, object param = null, IDbTransaction transaction = null, bool buffered = true, string splitOn = "Id", int? commandTimeout = null, CommandType? commandType = null)
        {
            // Runs the same normalize-then-register sequence as Query before the base class does
            // the parent, child and sub-child mapping.
            var context = new QueryNormalizerContext { Query = sql };
            QueryNormalizer.Execute(context);
            sql = context.Query;

            AddTypeHandlers();
            // The param argument is bound when given; otherwise a new object holding only
            // TenantId, taken from tenantId.
            return base.QueryParentChild(sql, tenantId, parentKeySelector, childSelector, filterParent, filterChildren, filterSubChildren, param ?? new { TenantId = tenantId }, transaction, buffered, splitOn, commandTimeout, commandType);
        }

        protected override int Execute(string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            // Normalizes the statement the same way Query does. Every write in this class funnels
            // through here, including each piece that ExecuteQuery and CleanDeletedData split off.
            var context = new QueryNormalizerContext { Query = sql };
            QueryNormalizer.Execute(context);
            sql = context.Query;

            AddTypeHandlers();
            // Returns whatever row count the base Execute reports. Callers such as
            // UpdateRoleDetail and UpdateCalculatedFieldInfo compare that count with the number of
            // rows they sent.
            return base.Execute(sql, param, transaction, commandTimeout);
        }

        public override bool DeleteReport(ReportKey reportKey, bool hardDelete = false, bool deleteSubscription = true, bool deleteAccessRight = true)
        {
            // reportKey.Key must hold a value, since .Value is read. The generated SQL runs
            // through ExecuteQuery, which splits it into statements and runs them in one
            // transaction scope. True is returned whenever nothing throws, however many rows were
            // removed.
            var sql = Queries.GenerateDeleteReportQuery(reportKey.Key.Value, hardDelete, deleteSubscription, deleteAccessRight);
            ExecuteQuery(sql);
            return true;
        }

        public override void InsertReportAsDraft(ReportKey draftKey, ReportDefinition report, Guid tenantId, Guid userId)
        {
            // A draft is stored as a TemporaryData row keyed by the draft key. It points at the
            // report's Id and carries the whole report serialized to JSON.
            var draft = new TemporaryData()
            {
                Id = draftKey.Key.Value,
                ObjectId = report.Id,
                ObjectData = JsonConvert.SerializeObject(report),
                TenantId = tenantId,
                UserId = userId
            };

            // Must run before the parameter object below is built. The anonymous object copies
            // Modified, Created, Version and the other audit values at construction, so it only
            // sees what SetInsertDefaultValue fills in if that call comes first.
            SetInsertDefaultValue(draft);

            // ObjectData is wrapped in OracleClobParameter, and Deleted is fixed to false so a new
            // draft is never stored as deleted.
            Execute(Queries.AddReportTemporaryData, new
            {
                draft.Id,
                draft.ObjectId,
                ObjectData = new OracleClobParameter(draft.ObjectData),
                draft.TenantId,
                draft.UserId,
                draft.Modified,
                draft.ModifiedBy,
                draft.Created,
                draft.CreatedBy,
                draft.Version,
                Deleted = false
            });
        }

        public override void UpdateReportAsDraft(ReportKey draftKey, ReportDefinition report, Guid tenantId, Guid userId, bool ignoreConcurrent = false)
        {
            // Key identifies the draft row and Id the report. Modified is stamped with the current
            // UTC time, while Created and CreatedBy are copied from the report.
            var parameters = new
            {
                Key = draftKey.Key.Value,
                report.Id,
                ObjectData = new OracleClobParameter(JsonConvert.SerializeObject(report)),
                TenantId = tenantId,
                UserId = userId,
                Modified = DateTime.UtcNow,
                report.ModifiedBy,
                report.Created,
                report.CreatedBy
            };
            Execute(Queries.UpdateReportTemporaryData, parameters);
        }

        public override void InsertOrUpdateReportAsDraft(ReportKey draftKey, ReportDefinition report, Guid tenantId, Guid userId, bool ignoreConcurrent = false)
        {
            // Builds exactly the same parameter set as UpdateReportAsDraft.
            var parameters = new
            {
                Key = draftKey.Key.Value,
                report.Id,
                ObjectData = new OracleClobParameter(JsonConvert.SerializeObject(report)),
                TenantId = tenantId,
                UserId = userId,
                Modified = DateTime.UtcNow,
                report.ModifiedBy,
                report.Created,
                report.CreatedBy
            };

            // Only the update statement runs here. It is wrapped in an Action so that
            // TransactionUtil can run it inside a scope built from the default isolation level and
            // transaction option. The row count held in result is not returned.
            Action edit = () =>
            {
                var result = Execute(Queries.UpdateReportTemporaryData, parameters);
            };
            TransactionUtil.QueryUnderTransactionScope(edit, DefaultTransactionIsolationLevel, DefaultTransactionOption);
        }

        public override bool DeleteDashboard(Guid dashboardId, bool hardDelete = false, bool deleteSubscription = true, bool deleteAccessRight = true)
        {
            // Follows the DeleteReport pattern: generated SQL, split and run in one scope by
            // ExecuteQuery, and true on any run that does not throw.
            var sql = Queries.GenerateDeleteDashboardQuery(dashboardId, hardDelete, deleteSubscription, deleteAccessRight);
            ExecuteQuery(sql);
            return true;
        }

        public override bool DeleteRole(Guid roleId)
        {
            // The role delete SQL from QueryCommand may hold several statements; ExecuteQuery runs
            // all of them in one transaction scope.
            var sql = Queries.GenerateDeleteRoleQuery(roleId);
            ExecuteQuery(sql);
            return true;
        }

        /// <summary>
        /// Deletes the tenant.
        /// </summary>
        /// <param name="tenantId">The tenant identifier.</param>
        public override bool DeleteTenant(Guid tenantId)
        {
            // GenerateDeleteTenantQuery is inherited rather than taken from Queries. Its SQL is
            // split and run in one transaction scope, and true is returned whatever the row count.
            var sql = GenerateDeleteTenantQuery(tenantId);
            var result = ExecuteQuery(sql);
            return true;
        }

        /// <summary>
        /// Deletes the connection.
        /// </summary>
        /// <param name="connectionId">The connection identifier.</param>
        public override bool DeleteConnection(Guid connectionId)
        {
            // The affected-row count in result is discarded, so true means only that no exception
            // was thrown.
            var sql = Queries.GenerateDeleteConnectionQuery(connectionId);
            var result = ExecuteQuery(sql);
            return true;
        }

        /// <summary>
        /// Deletes the related object when delete user.
        /// </summary>
        /// <param name="userId">The user identifier.</param>
        public override void DeleteRelatedObjectWhenDeleteUser(Guid userId)
        {
            // The generated SQL runs through ExecuteQuery in a single transaction scope, and its
            // row count is discarded.
            var sql = GenerateDeleteRelatedObjectQueryOfDeletedUser(userId);
            var result = ExecuteQuery(sql);
        }

        /// <summary>
        /// Inserts the new tenant.
        /// </summary>
        /// <param name="tenant">The tenant.</param>
        public override int AddTenant(Tenants tenant)
        {
            // Insert defaults are applied to the tenant before its audit fields and Version are
            // copied into the parameter object. The return value is the row count from Execute.
            SetInsertDefaultValue(tenant);
            return Execute(Queries.AddTenant,
                new
                {
                    tenant.Id,
                    tenant.Name,
                    tenant.Active,
                    tenant.TenantID,
                    tenant.Description,
                    tenant.Deleted,
                    tenant.Modules,
                    tenant.PermissionData,
                    tenant.Modified,
                    tenant.ModifiedBy,
                    tenant.Created,
                    tenant.CreatedBy,
                    tenant.Version
                });
        }

        /// <summary>
        /// Updates the tenant.
        /// </summary>
        /// <param name="tenant">The tenant.</param>
        /// <param name="roles">The roles.</param>
        public override bool UpdateTenant(Tenants tenant, List<RoleDetail> roles)
        {
            // Update defaults are applied first, so whatever SetUpdateDefaultValue assigns to
            // Modified and ModifiedBy is what gets sent.
            SetUpdateDefaultValue(tenant);
            int? commandTimeout = default(int?);

            // The tenant update and every role permission update share one TransactionScope.
            // Complete is reached only if all of them succeed, and an exception before it makes
            // Dispose roll the scope back. For example, a tenant with three roles runs four
            // statements that commit together.
            using (var scope = new TransactionScope())
            {
                var result = Execute(Queries.UpdateTenant, new
                {
                    tenant.Id,
                    tenant.Name,
                    tenant.Active,
                    tenant.TenantID,
                    tenant.Description,
                    tenant.Deleted,
                    tenant.Modules,
                    tenant.PermissionData,
                    tenant.Modified,
                    tenant.ModifiedBy
                }, commandTimeout: default(int?));

                // A null or empty roles list skips the loop, so only the tenant row is updated.
                if (roles != null && roles.Count > 0)
                    foreach (var role in roles)
                        Execute(Queries.UpdateRolePermission, new
                        {
                            role.Id,
                            role.PermissionData
                        }, commandTimeout: default(int?));

                scope.Complete();
            }

            // Reached only after the scope has completed; any failure propagates as an exception
            // instead.
            return true;
        }

        public override void InsertDashboardAsDraft(Guid draftId, DashboardDefinition dashboard, Guid? tenantId = null, Guid? userId = null)
        {
            var draft = new TemporaryData()
            {
                Id = draftId,
                ObjectId = dashboard.Id,
                ObjectData = JsonConvert.SerializeObject(dashboard),
                TenantId = tenantId ?? Guid.Empty,
                UserId = userId ?? Guid.Empty
            };

            SetInsertDefaultValue(draft);

            Execute(Queries.AddReportTemporaryData, new
            {
                draft.Id,
                draft.ObjectId,
                ObjectData = new OracleClobParameter(draft.ObjectData),
                draft.TenantId,
                draft.UserId,
                draft.Modified,
                draft.ModifiedBy,
                draft.Created,
                draft.CreatedBy,
                draft.Version,
                Deleted = false
            });
        }

        public override void UpdateTenantPermission(Tenants tenant)
        {
            // A null tenant is ignored silently; otherwise only Id and PermissionData are sent.
            if (tenant == null)
                return;

            Execute(Queries.UpdateTenantPermission, new
            {
                tenant.Id,
                tenant.PermissionData
            });
        }

        /// <summary>
        /// Updates the role permission.
        /// </summary>
        /// <param name="roles">The role.</param>
        public override void UpdateRolePermission(List<RoleDetail> roles)
        {
            // A null or empty list does nothing. Each role then runs its own statement, and no
            // transaction scope is opened here.
            if (roles == null || roles.Count == 0)
                return;

            foreach (var role in roles)
            {
                Execute(Queries.UpdateRolePermission, new
                {
                    role.Id,
                    role.PermissionData
                });
            }
        }

        public override bool AddCategory(Category category, List<RoleDetail> roles)
        {
            // Sets Deleted to false on the caller's Category object. That object is then passed
            // whole as the parameter object, so its properties bind by name.
            category.Deleted = false;
            int? commandTimeout = default(int?);

            // The category insert and the role permission updates commit together in one
            // TransactionScope, as in UpdateTenant.
            using (var scope = new TransactionScope())
            {
                var result = Execute(Queries.AddCategory, category, commandTimeout: default(int?));

                if (roles != null && roles.Count > 0)
                    foreach (var role in roles)
                        Execute(Queries.UpdateRolePermission, new
                        {
                            role.Id,
                            role.PermissionData
                        }, commandTimeout: default(int?));

                scope.Complete();
            }

            return true;
        }

        public override bool DeleteSchedulesByIds(List<Guid> scheduleIds)
        {
            // Returns false for a null or empty id list, and true after the generated statements
            // have run through ExecuteQuery.
            if (scheduleIds == null || scheduleIds.Count == 0)
                return false;

            //Delete the schedule and subscription
            var sql = Queries.DeleteSubscriptionsAndRelatedSubscriptionFilterFields(scheduleIds);
            ExecuteQuery(sql);
            return true;
        }

        public override bool CleanDeletedData(DateTime modified)
        {
            // CleanDeletedDataQuery holds several statements joined by CLEANDATA_SPLIT_POINT, and
            // each piece runs with the same Modified value. RemoveEmptyEntries drops only
            // zero-length pieces. No transaction scope is opened here, unlike in ExecuteQuery.
            var cleanDeletedDataQueries = Queries.CleanDeletedDataQuery.Split(new[] { QueryCommand.CLEANDATA_SPLIT_POINT }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var query in cleanDeletedDataQueries)
            {
                Execute(query, new { Modified = modified });
            }

            return true;
        }

        /// <summary>
        /// Inserts the role detail.
        /// </summary>
        /// <param name="roleDetail">The role detail.</param>
        protected override void InsertRoleDetail(RoleDetail roleDetail)
        {
            // IgnoreCalendar is always inserted as false and QuerySources goes in as an
            // OracleClobParameter. No defaults are applied here, so the audit and Version values
            // are sent exactly as the caller set them.
            Execute(Queries.InsertRole, new
            {
                roleDetail.Id,
                roleDetail.Name,
                roleDetail.Active,
                roleDetail.TenantId,
                IgnoreCalendar = false,
                roleDetail.PermissionData,
                QuerySources = new OracleClobParameter(roleDetail.QuerySources),
                roleDetail.ShowCheckedQuerySource,
                roleDetail.Modified,
                roleDetail.ModifiedBy,
                roleDetail.Created,
                roleDetail.CreatedBy,
                roleDetail.Version
            });
        }

        /// <summary>
        /// Updates the role detail.
        /// </summary>
        /// <param name="roleDetail">The role detail.</param>
        protected override void UpdateRoleDetail(RoleDetail roleDetail)
        {
            // Sends the name, tenant, permissions, query sources, visibility flag and modification
            // audit values. Active and Version are not part of this parameter set.
            var result = Execute(Queries.UpdateRole, new
            {
                roleDetail.Id,
                roleDetail.Name,
                roleDetail.TenantId,
                roleDetail.PermissionData,
                QuerySources = new OracleClobParameter(roleDetail.QuerySources),
                roleDetail.ShowCheckedQuerySource,
                roleDetail.ModifiedBy,
                roleDetail.Modified
            });

            // Exactly one row is expected, so HandleConcurrentExecution receives 1 together with
            // the count Execute reported.
            var numberOfSentRows = 1;
            HandleConcurrentExecution(numberOfSentRows, result);
        }

        protected override void InsertReportHistory(ReportDefinition currentReport)
        {
            // Each call writes a new history row with a fresh Guid, linked to the report by
            // ReportId. The row holds the full report as JSON, and IsCreateHistory is fixed to
            // false.
            var reportHistory = new
            {
                Id = Guid.NewGuid(),
                ReportId = currentReport.Id,
                currentReport.Name,
                currentReport.Description,
                ReportDefinition = new OracleClobParameter(JsonConvert.SerializeObject(currentReport)),
                currentReport.Version,
                currentReport.Created,
                currentReport.CreatedBy,
                currentReport.Modified,
                currentReport.ModifiedBy,
                IsCreateHistory = false
            };

            Execute(Queries.AddReportHistory, reportHistory);
        }

        protected override void MergeReportPartDefinition(List<ReportPartDefinition> reportParts, bool ignoreConcurrent)
        {
            if (reportParts == null || reportParts.Count == 0)
                return;
            // Parts are split by EntityState into new, deleted and modified lists, and a part in
            // any other state is not written. Inserts run first, then deletes through the
            // inherited Delete, then updates. ignoreConcurrent reaches only the delete and update
            // steps.
            var newReportParts = reportParts.Where(x => x.State == EntityState.New).ToList();
            var deletedReportParts = reportParts.Where(x => x.State == EntityState.Deleted).ToList();
            var modifiedReportParts = reportParts.Where(x => x.State == EntityState.Modified).ToList();

            InsertReportPartDefinitions(newReportParts);
            Delete(deletedReportParts, ignoreConcurrent);

            UpdateReportPartDefinitionInfo(modifiedReportParts, ignoreConcurrent);
        }

        protected override void InsertReportPartDefinitions(List<ReportPartDefinition> reportPartDefinitions)
        {
            // Builds one parameter object per part and passes them all in a single Execute call;
            // an empty input yields an empty parameter list.
            var parameters = new List<dynamic>();
            foreach (var reportPart in reportPartDefinitions)
            {
                // Insert defaults are set on each part before its values are copied, and IsDeleted
                // is fixed to false.
                SetInsertDefaultValue(reportPart);
                parameters.Add(new
                {
                    reportPart.Title,
                    reportPart.PositionX,
                    reportPart.PositionY,
                    reportPart.Width,
                    reportPart.Height,
                    reportPart.ReportId,
                    reportPart.NumberOfRecord,
                    Content = new OracleClobParameter(reportPart.Content),
                    reportPart.Id,
                    reportPart.Version,
                    reportPart.Created,
                    reportPart.CreatedBy,
                    reportPart.Modified,
                    reportPart.ModifiedBy,
                    IsDeleted = false,
                    reportPart.SourceId
                });
            }
            Execute(Queries.AddReportPartDefinition, parameters);
        }
        protected override void MergeCalculatedFields(List<QuerySourceField> querySourceFields, bool ignoreConcurrent)
        {
            if (querySourceFields == null || querySourceFields.Count == 0)
                return;
            // Uses the same three-way split and the same insert, delete, update order as
            // MergeReportPartDefinition, applied to calculated query source fields.
            var newQuerySourceFields = querySourceFields.Where(x => x.State == EntityState.New).ToList();
            var deletedQuerySourceFields = querySourceFields.Where(x => x.State == EntityState.Deleted).ToList();
            var modifiedQuerySourceFields = querySourceFields.Where(x => x.State == EntityState.Modified).ToList();

            InsertCalculatedFields(newQuerySourceFields);
            Delete(deletedQuerySourceFields, ignoreConcurrent);

            UpdateCalculatedFieldInfo(modifiedQuerySourceFields, ignoreConcurrent);
        }

        public override void InsertCalculatedFields(List<QuerySourceField> calculatedFields)
        {
            // The mapping applies insert defaults to each field before the whole list is passed to
            // one Execute call.
            var parameters = MappingCalculatedFieldToParams(calculatedFields);
            Execute(Queries.AddQuerySourceField, parameters);
        }

        /// <summary>
        /// Mapping Calculated field to params
        /// </summary>
        /// <param name="calculatedFields"></param>
        private List<dynamic> MappingCalculatedFieldToParams(List<QuerySourceField> calculatedFields)
        {
            var parameters = new List<dynamic>();
            foreach (var calculatedField in calculatedFields)
            {
                // Applied to every field, even when UpdateCalculatedFieldInfo uses this mapping,
                // so update parameters also carry whatever SetInsertDefaultValue assigns.
                SetInsertDefaultValue(calculatedField);

                // Each property is copied into a local named after its column so that the
                // anonymous object below gets matching member names. FilteredValue,
                // ExtendedProperties and Expression turn null into an empty string before being
                // wrapped in OracleClobParameter.
                var Id = calculatedField.Id;
                var Name = calculatedField.Name;
                var Alias = calculatedField.Alias;
                var DataType = calculatedField.DataType;
                var TelteraDataType = calculatedField.TelteraDataType;
                var AllowDistinct = calculatedField.AllowDistinct;
                var Visible = calculatedField.Visible;
                var Filterable = calculatedField.Filterable;
                var QuerySourceId = calculatedField.QuerySourceId;
                var ParentId = calculatedField.ParentId;
                var FilteredValue = calculatedField.FilteredValue ?? string.Empty;
                var Type = calculatedField.Type;
                var GroupPosition = calculatedField.GroupPosition;
                var Position = calculatedField.Position;
                var ExtendedProperties = calculatedField.ExtendedProperties ?? string.Empty;
                var PhysicalChange = calculatedField.PhysicalChange;
                var Approval = calculatedField.Approval;
                var MatchedTenant = calculatedField.MatchedTenant;
                var FunctionName = calculatedField.FunctionName;
                var Expression = calculatedField.Expression ?? string.Empty;
                var Deleted = calculatedField.Deleted;
                var IsCalculated = calculatedField.IsCalculated;
                var ReportId = calculatedField.ReportId;
                var Modified = calculatedField.Modified;
                var ModifiedBy = calculatedField.ModifiedBy;
                var SupportDefaultTotal = calculatedField.SupportDefaultTotal;
                var IsRunningField = calculatedField.IsRunningField;

                var calculatedFieldDto = new
                {
                    Id,
                    Name,
                    Alias,
                    DataType,
                    TelteraDataType,
                    AllowDistinct,
                    Visible,
                    Filterable,
                    QuerySourceId,
                    ParentId,
                    FilteredValue = new OracleClobParameter(FilteredValue),
                    Type,
                    GroupPosition,
                    Position,
                    ExtendedProperties = new OracleClobParameter(ExtendedProperties),
                    PhysicalChange,
                    Approval,
                    MatchedTenant,
                    FunctionName,
                    Expression = new OracleClobParameter(Expression),
                    Deleted,
                    IsCalculated,
                    ReportId,
                    Modified,
                    ModifiedBy,
                    SupportDefaultTotal,
                    IsRunningField
                };
                parameters.Add(calculatedFieldDto);
            }

            return parameters;
        }

        public override int UpdateCalculatedFieldInfo(List<QuerySourceField> calculatedFields, bool ignoreConcurrent = false, bool increaseVersion = false)
        {
            // Returns 0 for a null or empty list without touching the database.
            if (calculatedFields == null || calculatedFields.Count == 0)
                return 0;

            var parameters = MappingCalculatedFieldToParams(calculatedFields);
            // The expected count is the number of parameter objects. For five fields,
            // HandleConcurrentExecution gets 5 and the count from Execute, unless ignoreConcurrent
            // is true.
            var numberOfSentRows = parameters.Count;

            var result = Execute(Queries.UpdateCalculatedFieldInfo, parameters);

            if (!ignoreConcurrent)
            {
                HandleConcurrentExecution(numberOfSentRows, result);
            }

            // Returns the count reported by Execute whether or not the check ran.
            return result;
        }

        public override void UpdateRoleVisibleQuerySources(List<RoleDetail> roles)
        {
            if (roles == null || roles.Count == 0)
                return;

            // Select is deferred, so the parameter objects are built only when Execute enumerates
            // the sequence. Each one carries just the role Id and its QuerySources text.
            var parameters = roles.Select(r => new
            {
                r.Id,
                QuerySources = new OracleClobParameter((r.QuerySources))
            });

            Execute(Queries.UpdateRoleVisibleQuerySources, parameters);
        }

        protected override void InsertReportDefinition(ReportDefinition report)
        {
            // Insert defaults run before the parameters are captured. UsingFieldNames and
            // Relationships fall back to "{}" when null, while the other text values are sent as
            // they are.
            SetInsertDefaultValue(report);

            var result = Execute(Queries.InsertReportDefinition, new
            {
                report.Name,
                report.Type,
                report.PreviewRecord,
                report.AdvancedMode,
                report.AllowNulls,
                report.IsDistinct,
                report.CategoryId,
                report.SubCategoryId,
                report.TenantId,
                report.Description,
                report.Title,
                report.LastViewed,
                report.Owner,
                report.OwnerId,
                report.HeaderContent,
                report.FooterContent,
                report.ExcludedRelationships,
                report.NumberOfView,
                report.RenderingTime,
                report.CreatedById,
                report.ModifiedById,
                report.SnapToGrid,
                UsingFieldNames = new OracleClobParameter(report.UsingFieldNames ?? "{}"),
                report.TitleDescriptionContent,
                ExportFormatSettingData = new OracleClobParameter(report.ExportFormatSettingData),
                report.SourceId,
                report.Params,
                Relationships = new OracleClobParameter(report.Relationships ?? "{}"),
                report.Id,
                report.IsGlobal,
                report.Deleted,
                report.Version,
                report.Created,
                report.CreatedBy,
                report.Modified,
                report.ModifiedBy

            });
        }

        protected override void UpdateReportDefinition(ReportDefinition report, bool ignoreConcurrent = false, bool increaseVersion = true)
        {
            // The UPDATE text is chosen by QueryCommand from ignoreConcurrent and increaseVersion,
            // and report.Version is always bound alongside it.
            var sql = Queries.UpdateReportDefinition(ignoreConcurrent, increaseVersion);
            var numberOfSentRows = 1;
            // Modified is stamped with the current UTC time. Unlike the insert, a null
            // UsingFieldNames or Relationships is sent without a "{}" fallback.
            var result = Execute(sql, new
            {
                report.Id,
                report.Version,
                report.Name,
                report.Type,
                report.PreviewRecord,
                report.AdvancedMode,
                report.AllowNulls,
                report.IsDistinct,
                report.CategoryId,
                report.SubCategoryId,
                report.TenantId,
                report.Description,
                report.Title,
                report.Owner,
                report.OwnerId,
                report.HeaderContent,
                report.FooterContent,
                report.ExcludedRelationships,
                report.ModifiedById,
                report.SnapToGrid,
                UsingFieldNames = new OracleClobParameter(report.UsingFieldNames),
                report.TitleDescriptionContent,
                ExportFormatSettingData = new OracleClobParameter(report.ExportFormatSettingData),
                report.Params,
                Relationships = new OracleClobParameter(report.Relationships),
                report.IsGlobal,
                report.Deleted,
                Modified = DateTime.UtcNow,
                report.ModifiedBy
            });

            // One affected row is expected; the check is skipped when ignoreConcurrent is true.
            if (!ignoreConcurrent)
            {
                HandleConcurrentExecution(numberOfSentRows, result);
            }
        }

        /// <summary>
        /// Update report part definition information
        /// </summary>
        /// <param name="reportParts"></param>
        /// <param name="ignoreConcurrent"></param>
        private int UpdateReportPartDefinitionInfo(List<ReportPartDefinition> reportParts,
            bool ignoreConcurrent)
        {
            // Returns 0 for a null or empty list. Unlike the insert path, no defaults are applied
            // and no Version is sent.
            if (reportParts == null || reportParts.Count == 0)
                return 0;
            var parameters = new List<dynamic>();
            foreach (var reportPart in reportParts)
            {
                parameters.Add(new
                {
                    reportPart.Title,
                    reportPart.PositionX,
                    reportPart.PositionY,
                    reportPart.Width,
                    reportPart.Height,
                    reportPart.ReportId,
                    reportPart.NumberOfRecord,
                    Content = new OracleClobParameter(reportPart.Content),
                    reportPart.Id,
                    reportPart.Created,
                    reportPart.CreatedBy,
                    reportPart.Modified,
                    reportPart.ModifiedBy
                });
            }
            // The expected count equals the number of parts. For three parts,
            // HandleConcurrentExecution gets 3 and the count Execute reported.
            var numberOfSentRows = parameters.Count;
            var result = Execute(Queries.UpdateReportPartDefinition, parameters);

            if (!ignoreConcurrent)
            {
                HandleConcurrentExecution(numberOfSentRows, result);
            }

            return result;
        }

        public override void UpdateReportPartDefinitionContents(List<ReportPartDefinition> reportParts)
        {
            // A null or empty list does nothing. Otherwise only Id and Content are sent for each
            // part, and the returned row count is not compared.
            if (reportParts == null || reportParts.Count == 0)
                return;

            var parameters = new List<dynamic>();
            foreach (var reportPart in reportParts)
            {
                parameters.Add(new { Content = new OracleClobParameter(reportPart.Content), reportPart.Id });
            }

            Execute(Queries.UpdateReportPartDefinitionContent, parameters);
        }

        /// <summary>
        /// Performs the insert query for workspace detail.
        /// </summary>
        /// <param name="workspace">The workspace.</param>
        protected override int InsertWorkspace(WorkspaceDetail workspace)
        {
            // Uses the same parameter set as UpdateWorkspaceDetail. The model and copied-data
            // texts are wrapped in OracleClobParameter, while hash codes and copy flags bind as
            // plain values. Returns the row count.
            return Execute(Queries.AddWorkspace, new
            {
                workspace.Id,
                workspace.Name,
                workspace.Description,
                workspace.TenantId,
                OwnerId = workspace.OwnerId,
                CreatedBy = workspace.CreatedBy,
                Deleted = workspace.Deleted,
                Created = workspace.Created,
                Modified = workspace.Modified,
                CopyRoles = workspace.CopyRoles,
                CopyReport = workspace.CopyReport,
                CopyRolePermission = workspace.CopyRolePermission,
                CopyAdvancedSettings = workspace.CopyAdvancedSettings,
                CopyDataModel = workspace.CopyDataModel,
                CopyTenantPermissions = workspace.CopyTenantPermissions,
                SourceId = workspace.SourceId,
                SelectAllTenants = workspace.SelectAllTenants,
                SourceDataModel = new OracleClobParameter(workspace.SourceDataModel),
                SourceHashCode = workspace.SourceHashCode,
                CopiedRolesData = new OracleClobParameter(workspace.CopiedRolesData),
                CopiedRolePermissionData = new OracleClobParameter(workspace.CopiedRolePermissionData),
                TotalHashCode = workspace.TotalHashCode,
                SourceReportModel = new OracleClobParameter(workspace.SourceReportModel),
                SourceTemplateModel = new OracleClobParameter(workspace.SourceTemplateModel),
                CopyDashboard = workspace.CopyDashboard,
                SourceDashboardModel = new OracleClobParameter(workspace.SourceDashboardModel)
            });
        }

        /// <summary>
        /// Performs the insert query for workspace tenants.
        /// </summary>
        /// <param name="workspaceTenants">The workspaceTenants.</param>
        protected override int InsertWorkspaceTenant(List<WorkspaceTenantDetail> workspaceTenants)
        {
            // Builds one parameter object per tenant, each with its model texts as
            // OracleClobParameter. All are executed in one call, and the count Execute reports is
            // returned.
            var parameters = new List<dynamic>();
            foreach (var workspaceTenant in workspaceTenants)
            {
                parameters.Add(new
                {
                    workspaceTenant.WorkspaceId,
                    workspaceTenant.TenantId,
                    workspaceTenant.Status,
                    SourceDataModel = new OracleClobParameter(workspaceTenant.SourceDataModel),
                    PhysicalDataModel = new OracleClobParameter(workspaceTenant.PhysicalDataModel),
                    workspaceTenant.DestinationHashCode
                });
            }

            return Execute(Queries.AddWorkspaceTenant, parameters);
        }

        /// <summary>
        /// Performs the update query for workspace detail.
        /// </summary>
        /// <param name="workspace">The workspace.</param>
        protected override int UpdateWorkspaceDetail(WorkspaceDetail workspace)
        {
            // Mirrors InsertWorkspace but runs UpdateWorkspace, and makes no check on the returned
            // row count.
            return Execute(Queries.UpdateWorkspace, new
            {
                workspace.Id,
                workspace.Name,
                workspace.Description,
                workspace.TenantId,
                OwnerId = workspace.OwnerId,
                CreatedBy = workspace.CreatedBy,
                Deleted = workspace.Deleted,
                Created = workspace.Created,
                Modified = workspace.Modified,
                CopyRoles = workspace.CopyRoles,
                CopyReport = workspace.CopyReport,
                CopyRolePermission = workspace.CopyRolePermission,
                CopyAdvancedSettings = workspace.CopyAdvancedSettings,
                CopyDataModel = workspace.CopyDataModel,
                CopyTenantPermissions = workspace.CopyTenantPermissions,
                SourceId = workspace.SourceId,
                SelectAllTenants = workspace.SelectAllTenants,
                SourceDataModel = new OracleClobParameter(workspace.SourceDataModel),
                SourceHashCode = workspace.SourceHashCode,
                CopiedRolesData = new OracleClobParameter(workspace.CopiedRolesData),
                CopiedRolePermissionData = new OracleClobParameter(workspace.CopiedRolePermissionData),
                TotalHashCode = workspace.TotalHashCode,
                SourceReportModel = new OracleClobParameter(workspace.SourceReportModel),
                SourceTemplateModel = new OracleClobParameter(workspace.SourceTemplateModel),
                CopyDashboard = workspace.CopyDashboard,
                SourceDashboardModel = new OracleClobParameter(workspace.SourceDashboardModel)
            });
        }

        public override List<T> SelectByField<T>(Expression<Func<T, object>> exp, object value, bool includedDeleted = false)
        {
            // The column name comes from the member expression. value is turned into a string and
            // tried as a Guid: if it parses, it binds as a Guid, otherwise it binds unchanged. A
            // null value throws when ToString is called on it.
            var fieldName = GetFieldName(exp);
            Guid guid;
            if (Guid.TryParse(value.ToString(), out guid))
            {
                // buffered is false, but the Query override still returns a complete List.
                return Query<T>(Queries.GenerateSelectByFieldQuery<T>(fieldName, null, includedDeleted), new { Value = guid }, buffered: false);
            }
            return Query<T>(Queries.GenerateSelectByFieldQuery<T>(fieldName, null, includedDeleted), new { Value = value }, buffered: false);
        }

        public override List<T> SelectColumnsByField<T>(List<Expression<Func<T, object>>> colExp, Expression<Func<T, object>> exp, object value, bool includedDeleted = false)
        {
            // The selected columns come from colExp; the filter value follows the same
            // Guid-or-unchanged binding as SelectByField.
            var fields = GetFieldNames(colExp);
            var fieldName = GetFieldName(exp);

            Guid guid;
            if (Guid.TryParse(value.ToString(), out guid))
            {
                return Query<T>(Queries.GenerateSelectColumnsByFieldQuery<T>(fields, fieldName, null, includedDeleted), new { Value = guid }, buffered: false);
            }

            return Query<T>(Queries.GenerateSelectColumnsByFieldQuery<T>(fields, fieldName, null, includedDeleted), new { Value = value }, buffered: false);
        }

        /// <summary>
        /// Select by field with condition
        /// </summary>
        public override List<T> SelectByFieldWithCondition<T>(Expression<Func<T, object>> exp, object value, Expression<Func<T, object>> condition, List<object> valuesInCondition, bool includedDeleted = false)
        {
            // The condition field and its allowed values are handed to QueryCommand to build the
            // SQL; only Value is bound as a parameter, using the same Guid check as SelectByField.
            var fieldName = GetFieldName(exp);
            var fieldNameInCondition = GetFieldName(condition);
            Guid guid;
            if (Guid.TryParse(value.ToString(), out guid))
            {
                return Query<T>
                (
                    Queries.GenerateSelectByFieldQueryWithCondition<T>(fieldName, fieldNameInCondition, valuesInCondition, null, includedDeleted),
                    new { Value = guid }, buffered: false
                );
            }
            return Query<T>
            (
                Queries.GenerateSelectByFieldQueryWithCondition<T>(fieldName, fieldNameInCondition, valuesInCondition, null, includedDeleted),
                new { Value = value }, buffered: false
            );
        }

        /// <summary>
        /// Gets the user and role.
        /// </summary>
        /// <param name="tenantId">The tenant identifier.</param>
        /// <returns>List&lt;UserDetail&gt;.</returns>
        public override List<UserDetail> GetUserAndRole(Guid? tenantId)
        {
            // Adds nothing to the base implementation.
            return base.GetUserAndRole(tenantId);
        }

        /// <summary>
        /// Inserts the access rights.
        /// </summary>
        /// <param name="accessRights">The parameters.</param>
        protected override void InsertAccessRights(List<UserPermission> accessRights)
        {
            // Insert defaults are applied to each access right before its values are copied.
            // Deleted is sent under the name IsDeleted, and AssignedToNames as an
            // OracleClobParameter.
            var parameters = new List<dynamic>();
            foreach (var accessRight in accessRights)
            {
                SetInsertDefaultValue(accessRight);
                var q = new
                {
                    accessRight.Id,
                    accessRight.ReportId,
                    accessRight.DashboardId,
                    accessRight.AssignedTo,
                    accessRight.AssignedType,
                    accessRight.AccessRightId,
                    accessRight.Position,
                    accessRight.Version,
                    IsDeleted = accessRight.Deleted,
                    accessRight.Created,
                    accessRight.CreatedBy,
                    accessRight.Modified,
                    accessRight.ModifiedBy,
                    AssignedToNames = new OracleClobParameter(accessRight.AssignedToNames)
                };
                parameters.Add(q);
            }
            Execute(Queries.InsertAccessRight, parameters);
        }

        /// <summary>
        /// Adds the query source.
        /// </summary>
        /// <param name="querySource">The query source.</param>
        protected override void AddQuerySource(QuerySource querySource)
        {
            // Overwrites any existing Id with a new Guid and sets Modified to the current UTC time
            // on the caller's object, so the caller can read the new Id afterwards.
            querySource.Id = Guid.NewGuid();
            querySource.Modified = DateTime.UtcNow;
            Execute(Queries.AddQuerySource, new
            {
                querySource.Id,
                querySource.Name,
                querySource.Type,
                querySource.Selected,
                querySource.Deleted,
                querySource.ParentQuerySourceId,
                querySource.CategoryId,
                querySource.DataSourceCategoryId,
                querySource.Alias,
                querySource.ExtendedProperties,
                querySource.PhysicalChange,
                querySource.Approval,
                querySource.Modified,
                CustomDefinition = new OracleClobParameter(querySource.CustomDefinition),
                querySource.Disabled
            });
        }

        /// <summary>
        /// Updates the query source.
        /// </summary>
        /// <param name="querySource">The query source.</param>
        protected override void UpdateQuerySource(QuerySource querySource)
        {
            // Only Id, Name, CategoryId, Modified and CustomDefinition are sent. CustomDefinition
            // binds as a plain string here rather than through OracleClobParameter.
            querySource.Modified = DateTime.UtcNow;
            Execute(Queries.UpdateCustomQuerySource, new
            {
                querySource.Id,
                querySource.Name,
                querySource.CategoryId,
                querySource.Modified,
                querySource.CustomDefinition
            });
        }

        /// <summary>
        /// Merges the access rights.
        /// </summary>
        /// <param name="accessRights">The access rights.</param>
        /// <param name="ignoreConcurrent">if set to <c>true</c> [ignore concurrent].</param>
        protected override void MergeAccessRights(List<UserPermission> accessRights, bool ignoreConcurrent)
        {
            if (accessRights == null || accessRights.Count == 0)
                return;

            // Uses the same three-way split as the other merges, but ignoreConcurrent reaches only
            // Delete; updated access rights get no row-count check.
            var newAccessRights = accessRights.Where(x => x.State == EntityState.New).ToList();
            var deletedAccessRights = accessRights.Where(x => x.State == EntityState.Deleted).ToList();
            var modifiedAccessRights = accessRights.Where(x => x.State == EntityState.Modified).ToList();

            InsertAccessRights(newAccessRights);
            Delete(deletedAccessRights, ignoreConcurrent);
            UpdateAccessRights(modifiedAccessRights);
        }

        /// <summary>
        /// Updates the access rights.
        /// </summary>
        /// <param name="accessRights">The access rights.</param>
        private void UpdateAccessRights(List<UserPermission> accessRights)
        {
            if (accessRights == null || accessRights.Count == 0)
                return;

            var parameters = new List<dynamic>();
            foreach (var accessRight in accessRights)
            {
                // Each right gets Modified set to now and Version raised by one on the caller's
                // object, so 4 becomes 5; a null Version stays null.
                accessRight.Modified = DateTime.UtcNow;
                accessRight.Version = accessRight.Version == null ? default(int?) : accessRight.Version + 1;
                var q = new
                {
                    accessRight.Id,
                    accessRight.ReportId,
                    accessRight.DashboardId,
                    accessRight.AssignedTo,
                    accessRight.AssignedType,
                    accessRight.AccessRightId,
                    accessRight.Position,
                    accessRight.Version,
                    accessRight.Modified,
                    accessRight.ModifiedBy,
                    AssignedToNames = new OracleClobParameter(accessRight.AssignedToNames)
                };
                parameters.Add(q);
            }
            Execute(Queries.UpdateAccessRights, parameters);
        }

        private void AddTypeHandlers()
        {
            // These register on Dapper's static, process-wide SqlMapper. Registering again
            // replaces the handler for the same type, so each Query and Execute call re-registers
            // the same three.
            SqlMapper.AddTypeHandler(new BooleanTypeHandler());
            SqlMapper.AddTypeHandler(new GuidTypeHandler());
            SqlMapper.AddTypeHandler(new NullableGuidTypeHandler());
        }

        public override int UpdateReportWhenUpdateUser(Guid id, string fullname)
        {
            // Like the two methods below, this runs through ExecuteQuery. Any text split off at
            // CLEANDATA_SPLIT_POINT runs as a separate piece, every piece is bound with id and
            // fullname, and all of them run inside one transaction scope.
            string sql = Queries.UpdateReportWhenUpdateUser;
            return ExecuteQuery(sql, new { id, fullname });
        }

        public override int UpdateDashBoardWhenUpdateUser(Guid id, string fullname)
        {
            string sql = Queries.UpdateDashBoardWhenUpdateUser;
            return ExecuteQuery(sql, new { id, fullname });
        }

        public override int UpdateSubscriptionWhenUpdateUser(Guid id, string fullname)
        {
            string sql = Queries.UpdateSubscriptionWhenUpdateUser;
            return ExecuteQuery(sql, new { id, fullname });
        }

        public override int DeleteRelationship(List<Guid> relationshipIds)
        {
            // An empty list returns 0 without generating SQL; a null list throws from Any.
            if (!relationshipIds.Any())
                return 0;
            var sql = Queries.DeleteRelationshipByIds(relationshipIds);
            return ExecuteQuery(sql);
        }

        protected override List<dynamic> MappingQuerySourceToParams(List<QuerySource> querySources)
        {
            // Only ExtendedProperties is null-coalesced and wrapped in OracleClobParameter;
            // CustomDefinition and the name fields bind as they are. The locals give the anonymous
            // members their column names.
            var parameters = new List<dynamic>();
            foreach (var querySource in querySources)
            {
                var Id = querySource.Id;
                var Name = querySource.Name;
                var Type = querySource.Type;
                var ParentQuerySourceId = querySource.ParentQuerySourceId;
                var CategoryId = querySource.CategoryId;
                var Selected = querySource.Selected;
                var Modified = querySource.Modified;
                var ExtendedProperties = querySource.ExtendedProperties ?? string.Empty;

                var querySourceDto = new
                {
                    Id,
                    Name,
                    Type,
                    ParentQuerySourceId,
                    CategoryId,
                    Selected,
                    Modified,
                    ExtendedProperties = new OracleClobParameter(ExtendedProperties),
                    querySource.CustomDefinition,
                    querySource.PhysicalChange,
                    querySource.Approval,
                    querySource.Deleted,
                    querySource.Disabled,
                    querySource.DataSourceCategoryId,
                    querySource.DataSourceCategoryName,
                    querySource.ConnectionId,
                    querySource.ConnectionName,
                    querySource.Alias,
                    querySource.OriginalAlias,
                    querySource.QuerySourceCategoryName
                };
                parameters.Add(querySourceDto);
            }
            return parameters;
        }

        /// <summary>
        /// Execute query command and return number of affected rows accordingly
        /// </summary>
        /// <param name="sql">Query command</param>
        /// <returns>Number of affected rows</returns>
        private int ExecuteQuery(string sql, object param = null, bool ignoreConcurrent = false)
        {
            // Null, empty or whitespace SQL returns 0 without opening a transaction.
            if (string.IsNullOrWhiteSpace(sql))
                return 0;

            // Splits on CLEANDATA_SPLIT_POINT and drops blank pieces. Each piece runs through
            // Execute with the same param, and the row counts are summed: two pieces affecting 2
            // and 3 rows return 5.
            var sqlCommands = sql.Split(new[] { QueryCommand.CLEANDATA_SPLIT_POINT }, StringSplitOptions.RemoveEmptyEntries).Where(s => !string.IsNullOrWhiteSpace(s)).ToList();

            Func<string, int> multipleExecute = s =>
            {
                var result = Execute(s, param);
                return result;
            };

            // ignoreConcurrent defaults to false, and every caller in this class leaves it so. In
            // that case all pieces run in one TransactionScope with the default isolation level
            // and a timeout of DefaultTimeSpanForTransaction minutes, and they commit together.
            if (!ignoreConcurrent)
            {
                TransactionOptions transactionOptions = new TransactionOptions();
                transactionOptions.IsolationLevel = DefaultTransactionIsolationLevel;
                transactionOptions.Timeout = TimeSpan.FromMinutes(DefaultTimeSpanForTransaction);
                using (var scope = new TransactionScope(DefaultTransactionOption, transactionOptions))
                {
                    // Sum runs the pieces in list order, and Complete is reached only after every
                    // piece has run without throwing.
                    var numberOfEffectedRows = sqlCommands.Sum(multipleExecute);
                    scope.Complete();
                    return numberOfEffectedRows;
                }
            }
            else
            {
                // Without a scope of its own, the pieces run one by one in list order and their
                // counts are summed.
                return sqlCommands.Sum(multipleExecute);
            }
        }

        public override void UpdateReportPartContent(ReportDefinition report)
        {
            // Writes each part's content with its own Execute call, with no transaction scope or
            // row-count check; report.ReportPart must not be null.
            foreach (var reportPart in report.ReportPart)
            {
                Execute(Queries.UpdateReportPart, new { reportPart.Id, Content = new OracleClobParameter(reportPart.Content) });
            }
        }
    }
}
