/*
 * Reads and writes schedules, their option items, connection metadata, roles and advanced settings
 * in the system database through Dapper, as one part of a partial repository class. Schedule
 * writes take an open IDbTransaction, so that a schedule row and its option items can be saved
 * together. ProcessItemsWithTransaction flattens a tree of option items into one list, gives each
 * a new Id and hands them to SaveItemsWithTransaction. Schedule reads go through
 * CacheRepository.GetScheduleDatasAndUpdateAsync, and the synchronous ones block on its task;
 * GetSchedulesByIdsAndUserIdAsync first turns filter group models into criteria. Connection reads
 * rebuild the connection, category and query source tree from flat joined rows with Dapper
 * multi-mapping, and de-duplicate by Id.
 */
using Dapper;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Setting;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using MelsaLor.Framework;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.Scheduling;
using MelsaLor.Framework.Interfaces;

namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    ///  Implementation of ISystemRepository interface for relational databases
    ///  Database is accessed using a RDBMS (Relational Database Management System) library
    /// </summary>
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        /// <summary>
        /// Gets embeded report information.
        /// </summary>
        /// <param name="tenantId">The tenant identifier.</param>
        /// <param name="reportId">The report identifier.</param>
        /// <param name="reportName">Name of the report.</param>
        /// <param name="reportPartName">Name of the report part.</param>
        /// <returns>EmbeddedReportContent.</returns>
        public virtual EmbeddedReportContent GetEmbededReport(Guid? tenantId, Guid? reportId, string reportName, string reportPartName)
        {
            // Binds the tenant id, report id and report part name as parameters. Only the first
            // matching row is used, or null when no row matches.
            var reportInfo = Query<dynamic>(Queries.GetEmbededReportInfo, new { id = tenantId, ri = reportId, rpn = reportPartName }).FirstOrDefault();
            // With no row, the null-conditional reads leave every property null, so the caller
            // gets an empty content object rather than null.
            return new EmbeddedReportContent
            {
                ReportId = reportInfo?.Report_ID,
                ReportName = reportInfo?.Report_Name,
                ReportPartId = reportInfo?.ReportPart_ID,
                ReportPartTitle = reportInfo?.ReportPartTitle
            };
        }

        /// <summary>
        /// Gets the system setting identifier by key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>Guid.</returns>
        public Guid GetSystemSettingIdByKey(string key)
        {
            // When no setting has the key, FirstOrDefault yields Guid.Empty rather than null, so
            // callers see Guid.Empty as not found.
            return Query<Guid>(Queries.GetSystemSettingIdByKey, new { key }).FirstOrDefault();
        }

        #region Schedule
        /// <summary>
        /// Saves the schedule.
        /// </summary>
        /// <param name="schedule">The schedule.</param>
        /// <param name="trans">The trans.</param>
        /// <returns>System.Boolean.</returns>
        [TransactionHandler]
        [SchemaVersion(SystemConstants.ReportArchitectVersionAdded.v310)]
        public bool SaveScheduleWithTransaction(Schedule schedule, IDbTransaction trans)
        {
            // The existence check runs on the transaction's own connection and inside the
            // transaction, so it sees rows written earlier in the same transaction.
            var query = Queries.Scheduling_Schedule_CheckExists(schedule.Id);
            // The scalar is converted to int, and any count above zero selects the update path.
            var checkIfExists = trans.Connection.ExecuteScalar(query, transaction: trans).ConvertTo<int>() > 0;
            var value = 0;
            // Update and insert both bind the schedule object's properties as parameters, and each
            // returns the affected row count.
            if (checkIfExists)
            {
                var updateSchedule = Queries.Scheduling_Schedule_Update;
                value = Execute(updateSchedule, schedule, trans);
            }
            else
            {
                var insertSchedule = Queries.Scheduling_Schedule_Insert;
                value = Execute(insertSchedule, schedule, trans);
            }

            // True only when at least one row was written, so an update that matches no row
            // returns false.
            return value > 0;
        }
        /// <summary>
        /// Saves the items with transaction.
        /// </summary>
        /// <param name="scheduleId">The schedule identifier.</param>
        /// <param name="items">The items.</param>
        /// <param name="trans">The trans.</param>
        /// <returns>System.Boolean.</returns>
        [TransactionHandler]
        [SchemaVersion(SystemConstants.ReportArchitectVersionAdded.v310)]
        public bool SaveItemsWithTransaction(Guid scheduleId, IList<ScheduleOptionItem> items, IDbTransaction trans)
        {
            // Every item is stamped with the schedule id before the bulk insert, overwriting
            // whatever it held. The caller's objects are changed in place.
            foreach (var item in items)
            {
                item.Schedule_ID = scheduleId;
            }
            var section = Queries.Scheduling_ScheduleOptionItem_Insert;
            // Returns true when the bulk insert reports more than zero affected rows.
            return BulkExecute(section, items, trans) > 0;
        }
        /// <summary>
        /// Deletes the option items with transaction.
        /// </summary>
        /// <param name="scheduleId">The schedule identifier.</param>
        /// <param name="trans">The trans.</param>
        /// <returns>System.Boolean.</returns>
        [TransactionHandler]
        [SchemaVersion(SystemConstants.ReportArchitectVersionAdded.v310)]
        public bool DeleteOptionItemsWithTransaction(Guid scheduleId, IDbTransaction trans)
        {
            var query = Queries.Scheduling_ScheduleOptionItem_DeleteByScheduleId(scheduleId);
            var value = Execute(query, transaction: trans);

            // Zero deleted rows still counts as success, so clearing a schedule that has no option
            // items returns true.
            return value >= 0;
        }
        /// <summary>
        /// Deletes the schedule.
        /// </summary>
        /// <param name="scheduleId">The schedule identifier.</param>
        /// <param name="partId">The part identifier.</param>
        /// <param name="userId">The user identifier.</param>
        /// <param name="tenantConfiguration">The tenant configuration.</param>
        /// <param name="headers">The headers.</param>
        /// <param name="trans">The trans.</param>
        /// <returns>System.Boolean.</returns>
        [TransactionHandler]
        [SchemaVersion(SystemConstants.ReportArchitectVersionAdded.v310)]
        public bool DeleteScheduleWithTransaction(Guid? scheduleId, Guid? partId, Guid userId, Framework.Interfaces.ILiteTenantConfigurationAccessor tenantConfiguration, CacheHeaders headers, IDbTransaction trans)
        {
            // The delete statement is built from the schedule id, part id and user id. Its
            // affected row count decides both the cache clear and the result.
            var query = Queries.Scheduling_Schedule_Delete(scheduleId, partId, userId);
            var value = Execute(query, transaction: trans);
            // The cached schedule data is cleared only when a row was actually deleted. A null
            // scheduleId is passed on as Guid.Empty.
            if (value > 0)
            {
                CacheRepository.RemoveReportScheduless(scheduleId ?? Guid.Empty, partId, userId, tenantConfiguration, headers);
            }
            return value > 0;
        }
        /// <summary>
        /// Processes the items.
        /// </summary>
        /// <param name="scheduleId">The schedule identifier.</param>
        /// <param name="items">The items.</param>
        /// <param name="trans">The trans.</param>
        /// <returns>System.Boolean.</returns>
        [TransactionHandler]
        [SchemaVersion(SystemConstants.ReportArchitectVersionAdded.v310)]
        public bool ProcessItemsWithTransaction(Guid scheduleId, IList<ScheduleOptionItem> items, IDbTransaction trans)
        {
            // allItem collects the flattened tree: top-level items first, then their children,
            // found depth-first by ProcessLoopSubItems.
            var allItem = new List<ScheduleOptionItem>();
            // With no items given, the items already stored for the schedule are read back on the
            // transaction and saved again below under new Ids. Rows read this way carry no
            // Children, so the flattening adds nothing to them.
            if (items == null || items.Count == 0)
            {
                var query = Queries.Scheduling_ScheduleOptionItem_SelectByScheduleId(scheduleId);
                items = trans.Connection.ExecuteReader(query, null, trans).ReadList(reader => new ScheduleOptionItem
                {
                    Id = reader.Get<Guid>("Id"),
                    Schedule_ID = reader.Get<Guid>("schedule_id"),
                    Type = (ScheduleOptionType)reader.Get<int>("Type"),
                    Value = reader.Get<string>("Value")
                });
            }
            else
            {
                // Only top-level items and their direct children are stamped here. Deeper
                // descendants get the schedule id in the loop over allItem.
                foreach (var item in items)
                {
                    item.Schedule_ID = scheduleId;
                    if (item.Children == null)
                    {
                        continue;
                    }
                    foreach (var scheduleOptionItem in item.Children)
                    {
                        scheduleOptionItem.Schedule_ID = scheduleId;
                    }
                }
            }
            if (items.Any())
            {
                allItem.AddRange(items);
                // Example: A with children B and C, where B has child D, gives allItem = A, B, C,
                // D.
                ProcessLoopSubItems(allItem, items.ToList());
            }
            if (allItem.Any())
            {
                // Each flattened item gets a fresh Id, so saved rows never reuse the Ids that the
                // caller or the database supplied.
                foreach (var scheduleOptionItem in allItem)
                {
                    scheduleOptionItem.Id = GuidHelper.GenerateNewGuid();
                    scheduleOptionItem.Schedule_ID = scheduleId;
                }
                // The save result is not checked, so the method returns true whenever it finishes
                // without an exception.
                SaveItemsWithTransaction(scheduleId, allItem, trans);
            }
            return true;
        }

        /// <summary>
        /// Processes the loop sub items.
        /// </summary>
        /// <param name="allItem">All item.</param>
        /// <param name="items">The items.</param>
        private void ProcessLoopSubItems(List<ScheduleOptionItem> allItem, List<ScheduleOptionItem> items)
        {
            // Appends each item's children to allItem, then recurses into those children before
            // moving to the next sibling. Items with null or empty Children are skipped. The items
            // list itself is never changed; only allItem grows.
            for (var i = 0; i < items.Count; i++)
            {
                var scheduleOptionItem = items[i];
                if (scheduleOptionItem.Children == null || scheduleOptionItem.Children.Length == 0)
                {
                    continue;
                }
                // Children are appended as one block before any grandchild is reached, so siblings
                // sit together ahead of their descendants.
                allItem.AddRange(scheduleOptionItem.Children);
                ProcessLoopSubItems(allItem, scheduleOptionItem.Children.ToList());
            }
        }

        #region GetAllSchedulesByReportId
        /// <summary>
        /// Gets all schedules by report identifier.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="isPart">Whether the identifier is a report part.</param>
        /// <param name="headers">The headers.</param>
        /// <param name="tenantConfiguration">The tenant configuration.</param>
        /// <returns>ScheduleReportModel.</returns>
        public ScheduleReportModel GetAllSchedulesByReportId(Guid? id, bool? isPart, CacheHeaders headers = null, ILiteTenantConfigurationAccessor tenantConfiguration = null)
        {
            // A missing headers object is replaced with an empty one, so the cache call always
            // receives an instance.
            if (headers == null)
            {
                headers = new CacheHeaders();
            }
            // The id goes into the first filter slot of the cache call, and the other two filters
            // are null. .Result blocks until the task finishes.
            var scheduleItems = CacheRepository.GetScheduleDatasAndUpdateAsync(id, null, null, tenantConfiguration, headers).Result;
            return CommonRepository.ConvertToScheduleReportModel(scheduleItems);
        }

        /// <summary>
        /// Gets the scheduled reports of the users.
        /// </summary>
        /// <param name="headers">The headers.</param>
        /// <param name="tenantConfiguration">The tenant configuration.</param>
        /// <returns>System.String.</returns>
        public string GetListScheduledByUserReport(CacheHeaders headers = null, ILiteTenantConfigurationAccessor tenantConfiguration = null)
        {
            if (headers == null)
            {
                headers = new CacheHeaders();
            }
            var scheduleItems = CacheRepository.GetScheduleDatasAndUpdateAsync(null, null, null, tenantConfiguration, headers).Result;
            // Only whole reports (IsPart false) are listed, so report parts never appear in the
            // result.
            var reportItems = GetCachedItemsByFilterDeleted(null, new ReportFilteringParams { IsPart = false }, null, tenantConfiguration, headers);
            // The cached items' text ids are parsed into sets, so duplicates collapse. Guid.Parse
            // throws FormatException on text that is not a GUID.
            HashSet<Guid?> scheduleIds = new HashSet<Guid?>();
            foreach (var scheduleItem in scheduleItems)
            {
                scheduleIds.Add(Guid.Parse(scheduleItem.ScheduleId));
            }
            HashSet<Guid?> userIds = new HashSet<Guid?>();
            foreach (var scheduleItem in scheduleItems)
            {
                userIds.Add(Guid.Parse(scheduleItem.UserId));
            }
            // An empty filter has no group models, so this passes an empty report group list along
            // with the collected schedule and user ids.
            var schedules = GetSchedulesByIdsAndUserIdAsync(scheduleIds, userIds, new SchedulingFilteringParams(), tenantConfiguration, headers).Result;
            List<ScheduledReportItem> results = new List<ScheduledReportItem>();
            foreach (var reportItem in reportItems)
            {
                // Each report yields at most one entry, taken from the first schedule whose
                // Report_ID matches, and reports without a schedule are left out. Example: three
                // schedules on one report give a single entry.
                var schedule = schedules.Where(m => m.Report_ID == reportItem.Report_ID).FirstOrDefault();
                if (schedule != null)
                {
                    // The entry Id is a new random GUID, so it differs from one call to the next.
                    results.Add(new ScheduledReportItem
                    {
                        Id = Guid.NewGuid(),
                        ScheduleId = schedule.Id.Value,
                        User_ID = schedule.UserId.Value,
                        Report_ID = reportItem.Report_ID,
                        ReportName = reportItem.Report_Name
                    });
                }
            }

            // The list is returned as serialized JSON text, not as objects.
            return results.ToJson();
        }
        #endregion

        #region GetAllSchedulesByUserId

        /// <summary>
        /// Gets all schedules by user identifier.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="partId">The part identifier.</param>
        /// <param name="headers">The headers.</param>
        /// <param name="tenantConfiguration">The tenant configuration.</param>
        /// <returns>ScheduleUserModel.</returns>
        public ScheduleUserModel GetAllSchedulesByUserId(Guid? id, Guid? partId, CacheHeaders headers = null, ILiteTenantConfigurationAccessor tenantConfiguration = null)
        {
            if (headers == null)
            {
                headers = new CacheHeaders();
            }
            // Here the user id and part id fill the second and third filter slots of the cache
            // call, and no report id is given.
            var scheduleItems = CacheRepository.GetScheduleDatasAndUpdateAsync(null, id, partId, tenantConfiguration, headers).Result;
            return CommonRepository.ConvertToScheduleUserModel(scheduleItems);
        }
        #endregion

        #region GetScheduleById
        /// <summary>
        /// Gets the schedules by identifiers and user identifiers.
        /// </summary>
        /// <param name="ids">The identifiers.</param>
        /// <param name="userIds">The user identifiers.</param>
        /// <param name="scheduleFilter">The schedule filter.</param>
        /// <param name="tenantConfiguration">The tenant configuration.</param>
        /// <param name="headers">The headers.</param>
        /// <returns>The schedule items.</returns>
        public async Task<IList<ScheduleItem>> GetSchedulesByIdsAndUserIdAsync(IEnumerable<Guid?> ids, IEnumerable<Guid?> userIds, SchedulingFilteringParams scheduleFilter, ILiteTenantConfigurationAccessor tenantConfiguration, CacheHeaders headers)
        {
            // Collects the ids of group models that are whole reports and not the Owner criteria
            // section. These ids are the only part of the filter passed to the cache lookup below.
            var reportGroupIds = new List<Guid?>();
            if (scheduleFilter != null
                && scheduleFilter.GroupModels != null
                && scheduleFilter.GroupModels.Count() > 0
            )
            {
                foreach (var grouping in scheduleFilter.GroupModels)
                {
                    if (!grouping.IsPart && grouping.Friendly != CriteriaSection.Owner)
                    {
                        reportGroupIds.Add(grouping.Id);
                    }
                    // Each grouping's Logical and Conditional text is parsed into operator values
                    // before the models are turned into criteria.
                    grouping.LogicalOperator = TryParseExtensions.TryParseLogical(grouping.Logical);
                    grouping.ConditionalOperator = TryParseExtensions.TryParseConditional(grouping.Conditional);
                }
                // This reads tenantConfiguration.TenantId, so a null tenantConfiguration works
                // only when no group models are given.
                var groupCriteria = ReportDataService.TransformReportGroupModelToReportCriteriaModel(tenantConfiguration.TenantId, scheduleFilter.GroupModels.ToList(), new ReportFilteringParams());
                scheduleFilter.GroupCriteriaModel = groupCriteria;
                // The built criteria are stored on the caller's filter object. The cache call
                // below receives only the group ids, not these criteria.
                scheduleFilter.GroupCriteria = groupCriteria.ToQueryCriteria(tenantConfiguration.TenantId, this);
                // When no query criteria result, an empty AND group is stored, so later readers of
                // the filter get a non-null Criteria.
                if (scheduleFilter.GroupCriteria == null)
                {
                    scheduleFilter.GroupCriteria = new Criteria
                    {
                        LogicalOperator = LogicalOperator.And,
                        Conditionals = new List<Conditional>()
                    };
                }
            }

            // With no group models, reportGroupIds stays an empty list rather than null.
            var scheduleItems =  await CacheRepository.GetScheduleDatasAndUpdateAsync(reportGroupIds, ids, userIds, tenantConfiguration, headers);
            return scheduleItems;
        }
        #endregion

        #region ValidateScheduleColumn
        /// <summary>
        /// Validates the schedule columns.
        /// </summary>
        /// <param name="scheduleColumns">The schedule columns.</param>
        /// <returns>System.Int32.</returns>
        public int ValidateScheduleColumns(IList<ScheduleColumn> scheduleColumns)
        {
            // The query builder writes the columns into the query text. Execute runs it with no
            // parameters or transaction, and its integer result is returned unchanged.
            var query = Queries.Scheduling_ValidateScheduleColumns(scheduleColumns.ToList());
            return Execute(query, null, null);
        }
        #endregion

        #region ValidateScheduleColumnsWithAllUsers
        /// <summary>
        /// Validates the schedule columns with all users.
        /// </summary>
        /// <param name="scheduleColumns">The schedule columns.</param>
        /// <returns>System.Int32.</returns>
        public int ValidateScheduleColumnsWithAllUsers(IList<ScheduleColumn> scheduleColumns)
        {
            // Same flow as ValidateScheduleColumns, using the query variant that covers all users.
            var query = Queries.Scheduling_ValidateScheduleColumnsWithAllUsers(scheduleColumns.ToList());
            return Execute(query, null, null);
        }
        #endregion

        #endregion Schedule

        #region Connection
        /// <summary>
        /// Determines whether [is unique connection name] [the specified connection name].
        /// </summary>
        /// <param name="tenantId">The tenant identifier.</param>
        /// <param name="connectionName">Name of the connection.</param>
        /// <returns><c>true</c> if [is unique connection name] [the specified connection name]; otherwise, <c>false</c>.</returns>
        public bool IsUniqueConnectionName(Guid? tenantId, string connectionName)
        {
            // Counts connections in the tenant that have this name, with Guid.Empty bound as the
            // connection id. A count of zero means the name is unique. First throws if the query
            // returns no row.
            return Query<int>(Queries.IsUniqueConnectionName, new { Name = connectionName, ConnectionId = Guid.Empty, TenantId = tenantId }).First() == 0;
        }
        public List<Guid> GetRoleIdsByUserIds(List<Guid> userIds)
        {
            // A null or empty list returns early, so no query is built from an empty id list.
            if (userIds == null || userIds.Count == 0)
            {
                return new List<Guid>();
            }
            return Query<Guid>(Queries.GetRoleIdsByUserIds(userIds));
        }

        public List<UserPermission> GetUserPermissionByAssignedType(AssignedType assignedType)
        {
            // Binds the enum as a parameter; Dapper sends an enum as its underlying integer value.
            return Query<UserPermission>(Queries.GetUserPermissionByAssignedType, new { assignedType });
        }

        public List<ReportDefinition> GetReportDefinitionsByIds(List<Guid> reportIds, Guid? tenantId)
        {
            if (reportIds == null || reportIds.Count == 0)
            {
                return new List<ReportDefinition>();
            }
            var query = Queries.GetReportDefinitionsByIds(reportIds);
            // The builder places the ids in the query text, while the tenant id is a bound
            // parameter.
            return Query<ReportDefinition>(query, new { tenant_ID = tenantId });
        }

        public List<DashboardDefinition> GetDashboardDefinitionsByIds(List<Guid> dashboardIds, Guid? tenantId)
        {
            if (dashboardIds == null || dashboardIds.Count == 0)
            {
                return new List<DashboardDefinition>();
            }
            var query = Queries.GetDashboardDefinitionsByIds(dashboardIds);
            return Query<DashboardDefinition>(query, new { tenant_ID = tenantId });
        }
        #region Field
        public List<string> GetFieldUniqueNamesByIds(List<Guid> fieldIds)
        {
            var results = new List<string>();
            if (fieldIds == null || fieldIds.Count == 0)
            {
                return results;
            }
            // Ids are queried in batches of 50 per statement. Example: 120 ids run at offsets 0,
            // 50 and 100, giving batches of 50, 50 and 20, and the names are appended in that
            // order.
            var take = 50;
            var ids = new List<Guid>();
            for (var i = 0; i < fieldIds.Count; i = i + take)
            {
                ids = fieldIds.Skip(i).Take(take).ToList();
                var query = this.Queries.GetFieldUniqueNamesByIds(ids);
                var items = Query<string>(query);
                results.AddRange(items);
            }
            return results;
        }

        /// <summary>
        /// Gets the field unique names and ids by ids.
        /// </summary>
        /// <param name="fieldIds">The field ids.</param>
        /// <returns>List&lt;QuerySourceField&gt;.</returns>
        public List<QuerySourceField> GetFieldUniqueNamesAndIdsByIds(List<Guid> fieldIds)
        {
            // String.Format fills the {0} placeholder of the built query with the friendly field
            // name constant. Any other braces in the query text would also be read as format
            // items.
            var query = String.Format(Queries.GetFieldUniqueNamesWithAliasByIds(fieldIds), SystemConstants.FriendlyFieldName);
            return Query<QuerySourceField>(query);
        }

        /// <summary>
        /// Gets the report part ids and names by report ids.
        /// </summary>
        /// <param name="partIds">The part ids.</param>
        /// <returns>List&lt;ReportPartDefinition&gt;.</returns>
        public List<ReportPartDefinition> GetReportPartIdsAndNamesByReportIds(List<Guid> partIds)
        {
            // Same formatting step as above, applied to the part id query.
            var query = String.Format(Queries.GetReportPartIdsAndNamesByReportIds(partIds), SystemConstants.FriendlyFieldName);
            return Query<ReportPartDefinition>(query);
        }
        #endregion

        #region Report

        /// <summary>
        /// Gets the field unique names by category ids.
        /// </summary>
        /// <param name="categoryIds">The category ids.</param>
        /// <returns>List&lt;AccessibleQuerySourceField&gt;.</returns>
        public List<AccessibleQuerySourceField> GetFieldUniqueNamesByCategoryIds(List<Guid> categoryIds)
        {
            var query = String.Format(Queries.GetFieldUniqueNamesByCategoryIds(categoryIds), SystemConstants.FriendlyFieldName);
            return Query<AccessibleQuerySourceField>(query);
        }

        /// <summary>
        /// Gets the connection or category names by ids.
        /// </summary>
        /// <param name="Ids">The ids.</param>
        /// <returns>List&lt;ReportParam&gt;.</returns>
        public List<ReportParam> GetConnectionOrCategoryNamesByIds(List<Guid> Ids)
        {
            // Returns an empty list before any query text is built when there are no ids.
            if (Ids == null || Ids.Count == 0)
            {
                return new List<ReportParam>();
            }
            var query = String.Format(Queries.GetConnectionOrCategoryNameByIds(Ids), SystemConstants.FriendlyFieldName);
            return Query<ReportParam>(query);
        }


        /// <summary>
        /// Gets the query source information by names.
        /// </summary>
        /// <param name="querySourceNames">The query source names.</param>
        /// <returns>List&lt;ReportDataSource&gt;.</returns>
        public List<ReportDataSource> GetQuerySourceInfoByNames(List<string> querySourceNames)
        {
            // The names are bound as one list parameter instead of being written into the SQL text.
            return ParameterizeInOperator<string, ReportDataSource>(SystemConstants.FriendlyFieldName, querySourceNames, Queries.GetQuerySourceInfoByNames);
        }

        #endregion
        /// <summary>
        /// Gets the connection details.
        /// </summary>
        /// <param name="tenantId">The tenant identifier.</param>
        /// <param name="sortByName">Whether to sort by name.</param>
        /// <returns>List&lt;Connection&gt;.</returns>
        public List<Connection> GetConnectionDetails(Guid? tenantId, bool sortByName)
        {
            // The query joins connection, category, query source and field rows. Dapper maps each
            // flat row into four objects, splitting on its default Id columns, and calls the
            // lambda once per row.
            var query = Queries.GetConnectionDetails(tenantId, sortByName);
            // The result is held in connections, not in Dapper's return value. The lambda adds
            // each connection once and merges later rows into it.
            var connections = new List<Connection>();
            using (var connection = OpenConnection())
            {
                connection.Query<Connection, QuerySourceCategory, QuerySource, QuerySourceField, Connection>(query, (m, c, s, f) =>
                {
                    // A repeated connection Id means this row only adds detail: an unknown
                    // category is attached with this row's source, or a known category gets the
                    // source if its Id is new. Rows with no source add nothing. Example: rows (C1,
                    // Cat1, S1), (C1, Cat1, S2) and (C1, Cat2, S3) give C1 with Cat1 holding S1
                    // and S2, and Cat2 holding S3.
                    if (connections.Any(i => i.Id == m.Id))
                    {
                        if (s != null)
                        {
                            var knownConnection = connections.FirstOrDefault(i => i.Id == m.Id);
                            var category = knownConnection.QuerySourceCategories.FirstOrDefault(i => i.Id == c.Id);
                            if (category != null)
                            {
                                var querySource = category.QuerySources.FirstOrDefault(i => i.Id == s.Id);
                                if (querySource == null)
                                {
                                    category.QuerySources.Add(s);
                                }
                            }
                            else
                            {
                                knownConnection.QuerySourceCategories.Add(c);
                                c.QuerySources.Add(s);
                            }
                        }
                        // The object returned for a repeated row is discarded; only the first
                        // instance of each connection is kept in the list.
                        return m;
                    }
                    // First row for this connection. Its category is attached when present, with
                    // the source on this row.
                    if (c != null)
                    {
                        m.QuerySourceCategories.Add(c);
                        if (s != null) c.QuerySources.Add(s);
                    }
                    connections.Add(m);
                    return m;
                }, new { tenant_ID = tenantId });
            }
            return connections;
        }

        /// <summary>
        /// Gets the connections of the query sources.
        /// </summary>
        /// <param name="querySourceIds">The query source identifiers.</param>
        /// <returns>List&lt;Connection&gt;.</returns>
        public List<Connection> GetConnectionByQuerySources(List<Guid> querySourceIds)
        {
            if (querySourceIds == null || querySourceIds.Count == 0)
            {
                return new List<Connection>();
            }
            // Builds the same tree as GetConnectionDetails, but with three mapped types and no
            // bound parameters, because the ids are in the formatted query text.
            var query = String.Format(Queries.GetConnectionByQuerySources(querySourceIds), SystemConstants.FriendlyFieldName);
            var connections = new List<Connection>();
            using (var connection = OpenConnection())
            {
                connection.Query<Connection, QuerySourceCategory, QuerySource, Connection>(query, (m, c, s) =>
                {
                    // A repeated connection adds only a new category, or a new source under a
                    // known category, matched by Id.
                    if (connections.Any(i => i.Id == m.Id))
                    {
                        if (s != null)
                        {
                            var knownConnection = connections.FirstOrDefault(i => i.Id == m.Id);
                            var category = knownConnection.QuerySourceCategories.FirstOrDefault(i => i.Id == c.Id);
                            if (category != null)
                            {
                                var querySource = category.QuerySources.FirstOrDefault(i => i.Id == s.Id);
                                if (querySource == null)
                                {
                                    category.QuerySources.Add(s);
                                }
                            }
                            else
                            {
                                knownConnection.QuerySourceCategories.Add(c);
                                c.QuerySources.Add(s);
                            }
                        }
                        return m;
                    }
                    // The first row of a connection attaches its category, and the source as well
                    // when one is present.
                    if (c != null)
                    {
                        m.QuerySourceCategories.Add(c);
                        if (s != null) c.QuerySources.Add(s);
                    }
                    connections.Add(m);
                    return m;
                });
            }
            return connections;
        }
        #endregion

        #region Role
        /// <summary>
        /// Gets the role and user by tenant.
        /// </summary>
        /// <param name="tenantId">The tenant identifier.</param>
        /// <returns>List&lt;RoleDetail&gt;.</returns>
        public List<RoleDetail> GetRoleAndUserByTenant(Guid? tenantId)
        {
            // Roles, users and user-role links are read for the tenant in three separate queries
            // and joined in memory.
            var roles = Query<RoleDetail>(Queries.GetAllRole, new { tenant_ID = tenantId });
            var users = Query<UserDetail>(Queries.GetAllUser, new { tenant_ID = tenantId });
            var relationShips = GetUserRoleAssociations(tenantId);
            // Groups the links by role into a map from role Id to a list of user Ids. Example:
            // links (R1, U1), (R1, U2) and (R2, U1) give R1 to [U1, U2] and R2 to [U1].
            var userGroup = relationShips.GroupBy(u => u.RoleId)
                .ToDictionary(g => g.Key, g => g.Select(u => u.UserId).ToList());
            foreach (var role in roles)
            {
                if (userGroup.ContainsKey(role.Id))
                {
                    // Users are matched by Id against the role's list. A linked user id that has
                    // no user row is simply absent.
                    role.Users = users.Where(u => userGroup[role.Id].Contains(u.Id)).ToList();
                }
                else
                {
                    // Roles with no links get an empty list rather than null.
                    role.Users = new List<UserDetail>();
                }
            }
            return roles;
        }
        #endregion

        #region Advance Setting
        /// <summary>
        /// Saves the specific setting.
        /// </summary>
        /// <param name="advancedSetting">The advanced setting.</param>
        /// <returns><c>true</c> if success, <c>false</c> otherwise.</returns>
        public bool SaveSpecificSetting(AdvancedSetting advancedSetting)
        {
            // Guid.Empty marks a new setting: it gets a fresh Id, Deleted set to false and a UTC
            // Modified time before the insert. The caller's object is updated with these values.
            if (advancedSetting.Id == Guid.Empty)
            {
                advancedSetting.Id = Guid.NewGuid();

                advancedSetting.Deleted = false;

                advancedSetting.Modified = DateTime.UtcNow;

                return Execute(Queries.AddAdvancedSetting, advancedSetting) > 0;
            }

            // Any other Id updates the row with the object as given, and Modified is not refreshed
            // here. Returns true when a row was affected.
            return Execute(Queries.UpdateAdvancedSetting, advancedSetting) > 0;
        }

        /// <summary>
        /// Gets the specific setting.
        /// </summary>
        /// <param name="tenantId">The tenant identifier.</param>
        /// <param name="name">The name.</param>
        /// <returns>AdvancedSetting.</returns>
        public AdvancedSetting GetSpecificSetting(Guid? tenantId, string name)
        {
            // Looks up the setting by tenant and name, and returns the first match, or null when
            // none exists.
            var advanceSettings = Query<AdvancedSetting>(Queries.GetSpecificSetting, new { tenant_ID = tenantId, name = name });
            return advanceSettings.FirstOrDefault();
        }

        #endregion
    }
}
