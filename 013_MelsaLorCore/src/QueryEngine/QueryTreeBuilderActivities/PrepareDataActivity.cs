/*
 * Prepares a report definition for query-tree building by loading its query source fields and
 * sources, settling relationships and aliases, gathering usable functions, and adding hidden and
 * tenant filters. Execute runs the steps in a fixed order, and the helpers share state through
 * Context: AllQuerySourceFields, AllQuerySources, AllSourceAlias, SupportedFunctions and
 * OperandHiddenFilters. Fields are loaded before sources because GetAllQuerySources attaches
 * fields taken from Context.AllQuerySourceFields. Relationships are settled before AllSourceAlias
 * is built, and that alias map is read when report field aliases and tenant filters are filled.
 * Later steps can throw when the report uses functions that are not allowed, or when tenant rules
 * reject its filter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.CustomConfiguration;
using MelsaLor.Framework.Enums.FilterOperator;
using FilterOperator = MelsaLor.Framework.Enums.FilterOperator.FilterOperator;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportCustomFunction;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Resource;

namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    public partial class PrepareDataActivity : QueryTreeBuilderActivity
    {
        public PrepareDataActivity()
        {
        }

        public override int Order => 6;

        /// <summary>
        /// true if log query on builder designer (filter by User Info)
        /// false if log query on builder
        /// </summary>
        public bool IgnoreHiddenFilter { get; set; } = false;

        public override void Execute(QueryTreeBuilderContext context)
        {
            // Runs the base step first, because everything after it reads through the Context
            // property as well as the context argument.
            base.Execute(context);
            //Init
            //Get all connection fields in query source.            
            var querySourceIds = context.ReportDefinition.ReportDataSource.Select(x => x.QuerySourceId.Value).ToList();
            // The query source ids come from each data source's QuerySourceId.Value, so a data
            // source with no id throws there. The field map starts from the database fields of
            // those sources.
            Context.AllQuerySourceFields = GetAllQuerySourceFields(context.ReportDefinition, querySourceIds);
            var filter = Context.ReportDefinition.ReportFilter;
            // This runs before calculated and dynamic fields are merged, so only filters on
            // database fields get an OriginalDataType here. Filters on other field ids keep
            // whatever value they already had.
            filter?.FilterFields.ForEach(f =>
            {
                if (Context.AllQuerySourceFields.ContainsKey(f.QuerySourceFieldId))
                    f.OriginalDataType = Context.AllQuerySourceFields[f.QuerySourceFieldId].DataType;
            });

            // Both merges add a field only when its id is not already in the map, so a database
            // field always wins over a calculated or dynamic field with the same id.
            MergePhysicalChange(Context.ReportDefinition, Context.AllQuerySourceFields);
            MergeDynamicField(Context.ReportDefinition, Context.AllQuerySourceFields);


            //Get all query sources.
            Context.AllQuerySources = GetAllQuerySources(querySourceIds);

            // In simple mode, relationships are fetched and built only when the report has none.
            // In advanced mode, the user's relationships are kept, and their deleted rows and
            // deleted key joins are dropped before merging so they never reach the query.
            if (!context.ReportDefinition.AdvancedMode)
            {
                AutoCreateMissRelationships(context.ReportDefinition);
            }
            else
            {
                context.ReportDefinition.ReportRelationship.RemoveAll(r => r.State == EntityState.Deleted);
                context.ReportDefinition.ReportRelationship.ForEach(r =>
                    {
                        if (r.RelationshipKeyJoins != null)
                        {
                            r.RelationshipKeyJoins.RemoveAll(k => k.State == EntityState.Deleted);
                        }
                    });
                // Replaces the list with one relationship per join and foreign source pair, each
                // carrying its key joins.
                context.ReportDefinition.ReportRelationship = MergeIntoKeyJoinsAdvancedMode(context.ReportDefinition.ReportRelationship);
            }

            // Cycle handling runs on the merged relationships and needs the loaded sources, so it
            // comes after both.
            ReportCommon.ProcessRelationshipCycle(context.ReportDefinition.ReportRelationship, Context.AllQuerySources.Values.ToList());

            // A ReportPartIndex of zero or more selects a single report part; a negative index
            // means the report's own field list is used.
            if (Context.ReportPartIndex >= 0)
            {
                // Get all connection fields in report.
                FillQuerySourceAndFieldInfoToReportFields(Context.ReportDefinition.ReportPart[Context.ReportPartIndex], Context.AllQuerySourceFields);
            }
            else
            {
                // Get all connection fields in report.
                FillQuerySourceAndFieldInfoToReportFields(Context.ReportDefinition, Context.AllQuerySourceFields);
            }

            //Fill alias of foreign source
            Context.AllSourceAlias = Context.ReportDefinition.ReportRelationship.Where(r => !string.IsNullOrEmpty(r.Alias))
                    .ToDictionary(r => r.Alias, r => Context.AllQuerySources.GetValueOrDefault(r.JoinQuerySourceId, new QuerySource()));

            List<ReportField> reportFields;

            if (Context.ReportPartIndex >= 0)
            {
                reportFields =
                    Context.ReportDefinition.ReportPart[Context.ReportPartIndex].ReportPartContent.GetAllFields();
            }
            else
            {
                reportFields = Context.ReportDefinition.ReportFields;
            }

            // Only the report part path requires at least one field; the whole-report path goes on
            // with whatever ReportFields holds.
            if (Context.ReportPartIndex >= 0)
            {
                if (reportFields == null || !reportFields.Any())
                {
                    throw new FusionException("Report must be have at lease one field");
                }
            }

            // Fill alias for report field.
            reportFields.ForEach(rp =>
            {
                // Each field's SourceAlias is the alias of its relationship, or empty; see
                // FillAliasForReport for when the alias applies.
                rp.SourceAlias = FillAliasForReport(Context.ReportDefinition, rp.FieldId, rp.RelationshipId);
            });

            // Collects the distinct connection ids of the loaded sources, for example three
            // sources on two connections give two ids. These ids are what the function lookup
            // filters by.
            var fieldConnectionIds = Context.AllQuerySources
                                            .Select(x => x.Value)                                                                                        
                                            .Select(x => x.ConnectionId)
                                            .Distinct()
                                            .ToList();

            Context.SupportedFunctions = GetUserDefinedFunctions(Context.ReportDefinition?.TenantId, fieldConnectionIds);

            // Throws when any report part uses a field-property function that is not allowed.
            CheckPhysicalChange();

            // When IgnoreHiddenFilter is set, neither the configured hidden filter nor the tenant
            // parameter filter is applied; AddTenantFieldFilters still runs.
            if (!IgnoreHiddenFilter)
            {
                SetHiddenFilter(context);
            }

            // This runs after SetHiddenFilter, whose added rows are typed HiddenFilter, so only
            // the report's own AND/OR rows are removed.
            RemoveAllConjunctionOperators();

            // Tenant filters go to OperandHiddenFilters, not to the report filter; the return
            // value is how many were added.
            var tenantFiltered = AddTenantFieldFilters(context);

            if (!IgnoreHiddenFilter)
            {
                AddTenantFieldFilterForParam(context.ReportDefinition);
            }

            bool valid = ValidateDefaultTotalFields();
        }

        /// <summary>
        /// The AND/OR rows of the report filter only join conditions; the filter logic carries
        /// them, so they are dropped from the filter fields.
        /// </summary>
        private void RemoveAllConjunctionOperators()
        {
            // A null filter or a null field list turns this into a no-op.
            Context.ReportDefinition.ReportFilter?.FilterFields?.RemoveAll(x => x.Type == FilterFieldType.AndFilter || x.Type == FilterFieldType.OrFilter);
        }

        /// <summary>
        /// Loads the database fields of the given sources and drops those with PhysicalChange equal
        /// to 1, so they never reach the map. For example, if source A has dynamic fields and holds
        /// parameter p1 and column c1, only p1 is kept, while source B keeps every field.
        /// </summary>
        public Dictionary<Guid, QuerySourceField> GetAllQuerySourceFields(ReportDefinition report, List<Guid> querySourceIds)
        {
            // Get all parameter id
            var paramsId = report.DynamicQuerySourceFields.Select(x => x.QuerySourceId);
            var allFields = Context.Repository.GetQuerySourceFieldByQuerySourceIds(querySourceIds, null);
            var fields = new List<QuerySourceField>();

            allFields.RemoveAll(f => f.PhysicalChange == 1);
            var groupsById = allFields.GroupBy(f => f.QuerySourceId);
            // Sources with dynamic fields keep only their parameter fields, and other sources keep
            // all their fields. Fields from other
            // sources are added later through the calculated, dynamic and id lookups.
            foreach (var group in groupsById)
            {
                var parameters = group.Where(f => f.IsParameter).ToList();

                // paramsId is a deferred query over DynamicQuerySourceFields, so it is re-read on
                // each group.
                if (paramsId.Contains(group.Key))
                {
                    var parameterFields = parameters.Where(f => f.IsParameter).ToList();
                    fields.AddRange(parameterFields);
                }
                else
                {
                    fields.AddRange(group);
                }
            }

            // Throws if two loaded fields share an Id.
            return fields.ToDictionary(f => f.Id, f => f);
        }

        /// <summary>
        /// Calls the configured AdHocConfig.SetHiddenFilter delegate and merges its result. Nothing
        /// happens when no delegate is set, when the query is only being printed, or when the
        /// delegate returns no filter fields.
        /// </summary>
        public void SetHiddenFilter(QueryTreeBuilderContext context)
        {
            if (AdHocConfig.SetHiddenFilter == null || context.PrintQuery)
            {
                return;
            }

            var param = new SetHiddenFilterParam()
            {
                ReportDefinition = context.ReportDefinition,
                QuerySources = context.AllQuerySources.Select(x => x.Value).ToList(),
                FilterOperatorGroups = context.Repository.GetReportFilterOperatorGroups()
            };
            var result = AdHocConfig.SetHiddenFilter(param);

            if (result is null || result.FilterFields is null || !result.FilterFields.Any())
            {
                return;
            }

            // The delegate's filter logic is kept in the query tree's temp data under
            // HiddenFilterLogic, for use later when the filter is built.
            context.QueryTree.ContextData.TempData[Constant.HiddenFilterLogic] = result.Logic;
            // Every returned field is flagged and typed as a hidden filter, so later steps can
            // tell it apart from user filters.
            result.FilterFields.ForEach(field =>
                {
                    field.IsHiddenFilter = true;
                    field.Type = FilterFieldType.HiddenFilter;
                });

            var report = context.ReportDefinition;
            if (report.ReportFilter.FilterFields != null)
            {
                // The report's parameter rows are removed only when the delegate returned fields;
                // its parameter rows then replace them.
                report.ReportFilter.FilterFields.RemoveAll(x => x.IsParameter);
            }
            // Non-parameter hidden fields become operand filters. Parameter ones go into the
            // report filter, but if its FilterFields is null they are not added anywhere.
            context.OperandHiddenFilters.AddRange(result.FilterFields.Where(field => field.IsParameter == false));
            report.ReportFilter.FilterFields?.AddRange(result.FilterFields.Where(field => field.IsParameter));
        }

        /// <summary>
        /// Builds a hidden Equal filter, set to the current tenant's id, for each selected
        /// non-parameter tenant-matched field. It does this for every loaded source and again for
        /// every aliased source. It returns how many filters were added, or 0 when the security
        /// setting has no tenant.
        /// </summary>
        public int AddTenantFieldFilters(QueryTreeBuilderContext context)
        {
            // Apply filter
            List<ReportFilterField> tenantFilterFields = new List<ReportFilterField>();

            // Positions start at 15 and increase by one for each created filter, across both
            // loops. For example, two fields on a source and one on an alias get 15, 16 and 17.
            int position = 15;

            // The early return comes before EnsureFilterLogic, so a report with no tenant is left
            // unchanged.
            if (!Context.SecuritySetting.TenantId.HasValue)
            {
                return 0;
            }

            var report = context.ReportDefinition;
            ReportCommon.EnsureFilterLogic(report);
            // If the tenant lookup finds nothing, tenantId is null and the created filters carry a
            // null Value.
            string tenantId = Context.Repository.GetTenantById(Context.SecuritySetting.TenantId)?.TenantID;

            // Report filter contains tenant field
            if (report.ReportFilter != null)
            {
                // A report whose own filter already uses a tenant field is rejected unless the
                // security setting allows tenant field values to be shown.
                if (report.ReportFilter.FilterFields.Any(x => x.IsTenantField))
                {
                    if (!Context.SecuritySetting.ShowTenantFieldValue)
                    {
                        throw new TelteraException(Messages.FusionReportFilterContainTenantField);
                    }
                }
            }

            // QuerySourceFields holds only selected fields (see GetAllQuerySources), so unselected
            // tenant fields get no filter.
            var querysources = Context.AllQuerySources.Where(qs => qs.Value.QuerySourceFields.Any(qsf => qsf.MatchedTenant && qsf.IsParameter == false)).ToList();
            foreach (var item in querysources)
            {
                tenantFilterFields
                    .AddRange(item.Value.QuerySourceFields
                                                    .Where(qsf => qsf.MatchedTenant && qsf.IsParameter == false)
                                                    .Select(tenantField => new ReportFilterField
                                                    {
                                                        Id = tenantField.Id,
                                                        Position = position++,
                                                        QuerySourceFieldId = tenantField.Id,
                                                        QuerySourceId = item.Key,
                                                        RelationshipId = Guid.Empty,
                                                        Value = tenantId,
                                                        OperatorId = FilterOperator.Equal.GetUid(),
                                                        IsParameter = false,
                                                        Visible = false,
                                                        SourceFieldName = tenantField.Name,
                                                        Alias = tenantField.Alias,
                                                        Type = FilterFieldType.BaseFilter
                                                    }));
            }

            // A source that is also reached through an alias gets a second filter.
            // AliasQuerySource tells it apart from the first.
            var sourceAliases = Context.AllSourceAlias.Where(x => x.Value.QuerySourceFields.Any(qsf => qsf.MatchedTenant && qsf.IsParameter == false)).ToList();
            foreach (var item in sourceAliases)
            {
                tenantFilterFields.AddRange(item.Value.QuerySourceFields.Where(qsf => qsf.MatchedTenant && qsf.IsParameter == false)
                                                .Select(tenantField => new ReportFilterField
                                                {
                                                    Id = tenantField.Id,
                                                    Position = position++,
                                                    QuerySourceFieldId = tenantField.Id,
                                                    QuerySourceId = item.Value.Id,
                                                    AliasQuerySource = item.Key,
                                                    RelationshipId = Guid.Empty,
                                                    Value = tenantId,
                                                    OperatorId = FilterOperator.Equal.GetUid(),
                                                    IsParameter = false,
                                                    Visible = false,
                                                    SourceFieldName = tenantField.Name,
                                                    Alias = tenantField.Alias
                                                }));
            }

            // The alias filters set no Type in their initializer, so all filters are set to
            // BaseFilter here.
            tenantFilterFields.ForEach(r => r.Type = FilterFieldType.BaseFilter);

            context.OperandHiddenFilters.AddRange(tenantFilterFields);

            return tenantFilterFields.Count;
        }

        /// <summary>
        /// Sets tenant values on stored procedure parameters that are matched to the tenant, found
        /// on both plain and aliased sources. Existing parameter rows are rewritten, and rows that
        /// are missing are added as hidden parameter filters.
        /// </summary>
        public void AddTenantFieldFilterForParam(ReportDefinition report)
        {
            // Apply filter
            var querysources = Context.AllQuerySources.Where(qs => qs.Value.QuerySourceFields.Any(qf => qf.IsParameter && qf.MatchedTenant));
            var querysourceAlias = Context.AllSourceAlias.Where(qs => qs.Value.QuerySourceFields.Any(qf => qf.IsParameter && qf.MatchedTenant));

            List<QuerySource> querySourceIsParameter = new List<QuerySource>();
            querySourceIsParameter.AddRange(querysources.Select(x => x.Value));
            querySourceIsParameter.AddRange(querysourceAlias.Select(x => x.Value));

            if (!querySourceIsParameter.Any())
            {
                return;
            }

            List<string> tenantId;

            // Without a current tenant, the allowed values are the ids of all active tenants; with
            // one, only that tenant's id is used.
            if (!Context.SecuritySetting.TenantId.HasValue)
            {
                // A null tenant list from the repository becomes an empty list a few lines below.
                tenantId = Context.Repository.GetAllTenants()?.Where(r => r.Active).Select(x => x.TenantID).ToList();
            }
            else
            {
                // Here the tenant lookup is expected to succeed, as its TenantID is read directly.
                tenantId = new List<string>() {
                    Context.Repository.GetTenantById(Context.SecuritySetting.TenantId).TenantID
                };
            }

            // apply filter
            List<ReportFilterField> reportHiddenParameterField = new List<ReportFilterField>();
            // New rows are numbered after the highest existing filter position. For example, a
            // maximum of 7 gives new rows 8, 9 and so on.
            int maxposition = report.GetMaxFilterPosition();

            tenantId = tenantId ?? new List<string>();

            foreach (var field in querySourceIsParameter.SelectMany(qs => qs.QuerySourceFields.Where(qf => qf.MatchedTenant && qf.IsParameter)))
            {
                // Only rows already marked as parameters are matched to a tenant field.
                var curField = report.ReportFilter.FilterFields.FirstOrDefault(rr => rr.QuerySourceFieldId == field.Id && rr.IsParameter);
                // A visible, filterable parameter row keeps the user's values but loses any value
                // that contains a tenant id.
                if (curField != null
                    && field.Filterable
                    && curField.Visible)
                {
                    curField.IsParameter = true;
                    var cur = curField.Value;
                    // Splits the stored value on "null" and the parentheses, dropping empty
                    // pieces. For example, "(A)(B)null" with tenant list ["A"] splits to A and B;
                    // A is removed, which leaves "B". The match is a substring test, so tenant "A"
                    // would also remove "AB". When nothing is left, the value becomes "null".
                    var arr = cur.Split(new[] { "null", "(", ")" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    var diff = arr.Where(a => !tenantId.Any(t => a.Contains(t))).ToList();
                    curField.Value = diff.Any() ? string.Join(Context.GlobalSetting.StoredProcParamDelimiter, diff) : "null";
                }
                else if (field.TelteraDataType == TelteraDataType.String
                    && tenantId.Count > 1)
                {
                    var errors = new ModelErrors();
                    errors.AddError(string.Empty, Messages.HiddenParameterError, Group.hidden_data);
                    throw new TelteraModelException(errors);
                }
                else if (curField != null) // Tenant Field found, we assume and set
                {
                    // An existing row that is hidden or not filterable is forced to equal the
                    // joined tenant ids.
                    curField.Value = string.Join(Context.GlobalSetting.StoredProcParamDelimiter, tenantId);
                    curField.OperatorId = FilterOperator.Equal.GetUid();
                }
                else // Tenant Field not found, new instance of Tenant Field
                {
                    // New rows are collected apart and appended after the loop. A source reached
                    // both directly and by alias gives two new rows for the same field.
                    reportHiddenParameterField.Add(new ReportFilterField
                    {
                        Position = ++maxposition,
                        QuerySourceFieldId = field.Id,
                        QuerySourceId = field.QuerySourceId,
                        RelationshipId = Guid.Empty,
                        Value = string.Join(Context.GlobalSetting.StoredProcParamDelimiter, tenantId),
                        OperatorId = FilterOperator.Equal.GetUid(),
                        IsParameter = true,
                        Visible = false,
                        SourceFieldName = field.Name,
                        Alias = field.Alias,
                        Type = FilterFieldType.TenantFieldFilter
                    });
                }
            }

            report.ReportFilter.FilterFields.AddRange(reportHiddenParameterField);
        }

        /// <summary>
        /// Loads the field-property functions for the report's tenant and checks every report part
        /// against them, not only the selected one. It throws on the first part that fails, and
        /// does nothing when no such functions exist.
        /// </summary>
        private void CheckPhysicalChange()
        {
            var functions = GetReportFunctionsByReportMode(ReportFunctionMode.FieldProperty, Context.ReportDefinition.TenantId);
            if (functions == null || !functions.Any())
            {
                return;
            }

            foreach (var reportPart in Context.ReportDefinition.ReportPart)
            {
                if (reportPart.ReportPartContent.HasInvalidFunctions(functions))
                {
                    throw new FusionException(Messages.InvalidReportPhysicalChange);
                }
            }
        }

        /// <summary>
        /// Returns true only when the source has a tenant-matched parameter and every aliased
        /// source has a tenant-matched parameter with the same name, compared case-insensitively.
        /// That name is taken from the source's first Parameter-typed field. With no aliases, All
        /// is true, and the First call throws if no Parameter-typed field exists.
        /// </summary>
        private bool IsPotentialKeyJoin(QuerySource qs)
        {
            if (qs.QuerySourceFields.Any(f => f.IsParameter && f.MatchedTenant))
            {
                return Context.AllSourceAlias.All(k => k.Value.QuerySourceFields.Any(f =>
                    string.Equals(f.Name.ToLower(), qs.QuerySourceFields.First(x => x.Type == (int)QuerySourceFieldType.Parameter).Name.ToLower())
                    &&
                    f.IsParameter == true
                    &&
                    f.MatchedTenant == true));
            }

            return false;
        }

        /// <summary>
        /// Groups relationships by their join and foreign source pair and keeps the first of each
        /// group. That relationship's key joins are replaced by one new key join per group member,
        /// itself included. The input list is used up: each pass removes a whole group, so the loop
        /// ends with it empty. For example, R1 (A to B), R2 (A to C) and R3 (A to B) give R1 with
        /// two key joins and R2 with one.
        /// </summary>
        public List<Relationship> MergeIntoKeyJoins(List<Relationship> relationships)
        {
            if (relationships == null)
            {
                relationships = new List<Relationship>();
            }

            var mergedRelationships = new List<Relationship>();

            while (relationships.Count > 0)
            {
                //Get first item
                var mergedRelationship = relationships[0];

                //Merge others relation have the same source and destination
                var otherRelationships = relationships.Where(rel =>
                   rel.JoinQuerySourceId == mergedRelationship.JoinQuerySourceId
                   && rel.ForeignQuerySourceId == mergedRelationship.ForeignQuerySourceId);

                // The deferred group query is evaluated here while the group is still whole in the
                // list, so every member becomes a key join.
                mergedRelationship.RelationshipKeyJoins = otherRelationships.Select(x => new RelationshipKeyJoin
                {
                    ForeignFieldId = x.ForeignFieldId,
                    JoinFieldId = x.JoinFieldId,
                    JoinQuerySourceId = x.JoinQuerySourceId,
                    RelationshipId = x.Id,
                    ComparisonOperator = x.ComparisonOperator,
                    ForeignQuerySourceId = x.ForeignQuerySourceId,
                    Id = Guid.NewGuid()
                }).ToList();

                mergedRelationships.Add(mergedRelationship);

                relationships.RemoveAll(x => x == mergedRelationship);
                relationships.RemoveAll(x => otherRelationships.Any(r => r == x));
            }

            return mergedRelationships;
        }

        /// <summary>
        /// Works like MergeIntoKeyJoins, but the relationship's existing key joins are kept and the
        /// group's key joins are appended after them. Aliases are also filled in. The group is read
        /// into an array before any removal, so the RemoveAll calls below see the full group.
        /// </summary>
        public List<Relationship> MergeIntoKeyJoinsAdvancedMode(List<Relationship> relationships)
        {
            if (relationships == null)
            {
                relationships = new List<Relationship>();
            }

            var mergedRelationships = new List<Relationship>();

            while (relationships.Count > 0)
            {
                //Get first item
                var mergedRelationship = relationships[0];
                //Merge others relation have the same source and destination
                var otherRelationships = relationships.Where(rel =>
                   rel.JoinQuerySourceId == mergedRelationship.JoinQuerySourceId
                   && rel.ForeignQuerySourceId == mergedRelationship.ForeignQuerySourceId).ToArray();

                // Advanced-mode relationships may arrive with no key join list; an empty one lets
                // the loop below and AddRange work.
                if (mergedRelationship.RelationshipKeyJoins == null)
                {
                    mergedRelationship.RelationshipKeyJoins = new List<RelationshipKeyJoin>();
                }

                // Assign foreign source alias for all relationship key joins
                mergedRelationship.RelationshipKeyJoins.ForEach(
                        x =>
                        {
                            // Key joins whose foreign source is not loaded keep their current
                            // ForeignSourceAlias.
                            var foreignSource = this.Context.AllQuerySources.GetValueOrDefault(x.ForeignQuerySourceId);
                            if (foreignSource == null)
                            {
                                return;
                            }

                            // The source's alias is used when it is set, and its name otherwise,
                            // before the relationship's GetForeignAlias is applied.
                            x.ForeignSourceAlias = x.GetForeignAlias(string.IsNullOrEmpty(foreignSource.Alias) ? foreignSource.Name : foreignSource.Alias);
                        }
                    );

                // Merge relavant relationship key joins to current relationship key joins
                var querySources = Context.AllQuerySources.Values.ToList();

                // The join source must be among the loaded sources, because its Alias and Name are
                // read from the lookup result. Its alias, or its name when the alias is empty, is
                // run through the relationship's GetJoinAlias and then each key join's
                // GetJoinAlias.
                mergedRelationship.RelationshipKeyJoins.AddRange(
                    otherRelationships.Select(x =>
                        new RelationshipKeyJoin
                        {
                            ForeignFieldId = x.ForeignFieldId,
                            JoinFieldId = x.JoinFieldId,
                            JoinQuerySourceId = x.JoinQuerySourceId,
                            RelationshipId = x.Id,
                            ComparisonOperator = x.ComparisonOperator,
                            ForeignQuerySourceId = x.ForeignQuerySourceId,
                            Id = Guid.NewGuid(),
                            JoinSourceAlias = x.GetJoinAlias(mergedRelationship.GetJoinAlias(string.IsNullOrEmpty(querySources.FirstOrDefault(r => r.Id == mergedRelationship.JoinQuerySourceId).Alias) ? querySources.FirstOrDefault(r => r.Id == mergedRelationship.JoinQuerySourceId).Name : querySources.FirstOrDefault(r => r.Id == mergedRelationship.JoinQuerySourceId).Alias))
                        }
                    ).ToList()
                );

                mergedRelationships.Add(mergedRelationship);

                relationships.RemoveAll(x => x == mergedRelationship);
                relationships.RemoveAll(x => otherRelationships.Any(r => r == x));
            }

            return mergedRelationships;
        }

        /// <summary>
        /// Returns an empty string when the foreign source is not loaded; otherwise it applies
        /// GetForeignAlias to the source alias, or to its name when the alias is empty.
        /// </summary>
        private string FillForeignSourceAlias(Relationship relationship)
        {
            var foreignSource = Context.AllQuerySources.GetValueOrDefault(relationship.ForeignQuerySourceId);
            if (foreignSource == null)
                return string.Empty;

            var alias = !string.IsNullOrEmpty(foreignSource.Alias) ? foreignSource.Alias : foreignSource.Name;
            return relationship.GetForeignAlias(alias);
        }

        /// <summary>
        /// Gathers the distinct field ids used anywhere in the part's content that are not yet in
        /// the field map, then resolves them.
        /// </summary>
        private void FillQuerySourceAndFieldInfoToReportFields(ReportPartDefinition reportPart, Dictionary<Guid, QuerySourceField> allQuerySourceFields)
        {
            var reportPartFields = reportPart.ReportPartContent.GetAllFields();

            var fieldIds = reportPartFields.Where(r => !allQuerySourceFields.ContainsKey(r.FieldId))
                            .Select(r => r.FieldId)
                            .Distinct();


            FillQuerySourceAndFieldInfoToReportFields(fieldIds, allQuerySourceFields);
        }

        /// <summary>
        /// Same as the part overload, but it reads the report's own ReportFields.
        /// </summary>
        private void FillQuerySourceAndFieldInfoToReportFields(ReportDefinition report, Dictionary<Guid, QuerySourceField> allQuerySourceFields)
        {
            var fieldIds = report.ReportFields.Where(r => !allQuerySourceFields.ContainsKey(r.FieldId))
                                              .Select(r => r.FieldId)
                                              .Distinct();

            FillQuerySourceAndFieldInfoToReportFields(fieldIds, allQuerySourceFields);
        }
        private void MergePhysicalChange(ReportDefinition report, Dictionary<Guid, QuerySourceField> allQuerySourceFields)
        {
            MergeExtraQuerySourceFields(report.CalculatedFields, allQuerySourceFields);
        }

        private void MergeDynamicField(ReportDefinition report, Dictionary<Guid, QuerySourceField> allQuerySourceFields)
        {
            MergeExtraQuerySourceFields(report.DynamicQuerySourceFields, allQuerySourceFields);
        }

        /// <summary>
        /// The first entry for an id is kept, and later duplicates are ignored. A null list throws
        /// in the foreach.
        /// </summary>
        private void MergeExtraQuerySourceFields(List<QuerySourceField> querySourceFields, Dictionary<Guid, QuerySourceField> allQuerySourceFields)
        {
            foreach (var item in querySourceFields)
            {
                if (!allQuerySourceFields.ContainsKey(item.Id))
                {
                    allQuerySourceFields[item.Id] = item;
                }
            }
        }

        /// <summary>
        /// Resolves missing field ids, first from the report's calculated fields and then from the
        /// repository. Calculated matches overwrite map entries. An id found in neither place stays
        /// out of the map.
        /// </summary>
        private void FillQuerySourceAndFieldInfoToReportFields(IEnumerable<Guid> fieldIds, Dictionary<Guid, QuerySourceField> allQuerySourceFields)
        {
            if (!fieldIds.Any())
            {
                return;
            }

            // First, we get from calculated fields
            if (Context.ReportDefinition.CalculatedFields != null)
            {
                var localFields = Context.ReportDefinition.CalculatedFields
                                        .Where(x => fieldIds.Contains(x.Id));

                foreach (var item in localFields)
                {
                    allQuerySourceFields[item.Id] = item;
                }

                // Except against the map's keys keeps found calculated ids out of the repository
                // query. For example, ids {c1, d1} with calculated c1 leave only d1 to fetch.
                fieldIds = fieldIds.Except(allQuerySourceFields.Keys);
            }

            var allFields = Context.Repository.GetQuerySourceFieldByIds(fieldIds.ToList());
            foreach (var field in allFields)
            {
                allQuerySourceFields[field.Id] = field;
            }
        }
        /// <summary>
        /// Loads the sources and attaches to each one only its selected fields from the field map,
        /// so AllQuerySourceFields must be filled first. Throws if two sources share an Id.
        /// </summary>
        private Dictionary<Guid, QuerySource> GetAllQuerySources(List<Guid> querySourceIds)
        {
            var dbQuerySources = Context.Repository.GetQuerySourceByIds(querySourceIds, false);
            // Get and fill fields to query sources.
            var querySourceFields = Context.AllQuerySourceFields.Select(p => p.Value);
            foreach (var querySource in dbQuerySources)
            {
                querySource.QuerySourceFields = querySourceFields.Where(r => r.QuerySourceId == querySource.Id && r.Selected)
                                                                .ToList();
            }
            return dbQuerySources.ToDictionary(p => p.Id, p => p);
        }

        /// <summary>
        /// The alias applies only when at least one source has every field's QuerySourceId matching
        /// some aliased source; a source with no fields qualifies on its own. The relationship id
        /// must then exist in the report, since First throws otherwise. Fields with no relationship
        /// get an empty alias.
        /// </summary>
        private string FillAliasForReport(ReportDefinition report, Guid fieldId, Guid relationshipId)
        {
            var validSource = Context.AllQuerySources.Any(qs =>
                                qs.Value.QuerySourceFields.All(tr => Context.AllSourceAlias.Any(sr => sr.Value.Id == tr.QuerySourceId)));

            if (validSource)
            {
                if (relationshipId != Guid.Empty)
                {
                    var relation = report.ReportRelationship.First(rr => rr.Id == relationshipId);
                    return relation.Alias;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Runs only for reports with no relationships. It asks the repository for relationships
        /// among all of the report's data sources, drops self-joins, and merges the rest into key
        /// joins.
        /// </summary>
        private void AutoCreateMissRelationships(ReportDefinition report)
        {
            if (report.ReportRelationship.Count > 0)
            {
                return;
            }

            // Prepare
            List<ReportSelectedQuerySource> selectedQuerySources = new List<ReportSelectedQuerySource>();

            // For all query source, create relationship
            foreach (var dataSource in report.ReportDataSource)
            {
                selectedQuerySources.Add(
                    new ReportSelectedQuerySource
                    {
                        QuerySourceId = dataSource.QuerySourceId.Value,
                        Selected = true
                    });
            }

            // Get all miss relationship
            var relationshipParam = new RelationshipPagedRequest
            {
                Criteria = new List<SearchCriteria>(),
                PageIndex = 0,
                PageSize = 0,
                QuerySourceId = null,
                QuerySources = selectedQuerySources,
                SortOrders = new List<SortOrder>(),
                TenantId = report.TenantId
            };

            // In mit/loc model, it has no way to get info about tenant in metadata, so it has to detect that miss relationship is connect by
            // tenant or join key, it leads  report panel error because of fake relationship connect has keyjoin. To ignore fake miss relationship,
            // we need to ignore join vs foregin connect
            var relationships = Context.Repository.GetReportRelationships(relationshipParam).Result;

            // The repository call waits on Result. Relationships that join a source to itself are
            // removed before merging, as described above.
            relationships.RemoveAll(r =>
                          r.JoinQuerySourceId.Equals(r.ForeignQuerySourceId));

            var mergedRelationships = MergeIntoKeyJoins(relationships);

            report.ReportRelationship = mergedRelationships;
        }

        /// <summary>
        /// Gathers field-property functions for the tenant through the app cache, keeps those that
        /// match the given connection ids, and adds custom functions when a file path is
        /// configured. Each wrapper gets a new Guid, so ids differ on every call.
        /// </summary>
        private List<UserDefinedFunction> GetUserDefinedFunctions(Guid? tenantId, List<Guid> querySourceIds = null)
        {
            var userDefinedFuncs = new List<UserDefinedFunction>();

            // UserDefined
            Func<List<FunctionFieldProperty>> actionGetFunctionsForFieldProperty = () =>
                    Context
                        .Repository
                        .GetFunctionsForFieldProperty(tenantId);

            var fieldPropertyFunctions = AppCache.Instance.GetOrAddFunctionsForFieldProperty(tenantId, actionGetFunctionsForFieldProperty);
            var userDefinedFunctions = Context.Repository.FilterUserDefineFunctionByConnections(fieldPropertyFunctions, querySourceIds);

            userDefinedFuncs.AddRange(
                    userDefinedFunctions.Select(
                        x => new UserDefinedFunction
                        {
                            Id = Guid.NewGuid(),
                            Name = x.Name,
                            FunctionType = FunctionType.UserDefined,
                            ReportFunction = x
                        })
                    );

            // Custom Functions
            var fileUrl = Context.GlobalSetting.CustomFunctionFilePath;

            // With no custom function file path, only the repository functions are returned.
            if (!string.IsNullOrEmpty(fileUrl))
            {
                var customFunctions = Context.Repository.GetUserCustomFuntions(fileUrl);

                userDefinedFuncs.AddRange(customFunctions.Select(x => new UserDefinedFunction
                {
                    Id = Guid.NewGuid(),
                    Name = x.Name,
                    FunctionType = FunctionType.UserDefined,
                    ReportCustomFunction = x
                }));
            }

            return userDefinedFuncs;
        }

        /// <summary>
        /// GetReportFunctionsByReportMode
        /// </summary>
        /// <param name="reportMode">reportMode</param>
        /// <param name="tenantId">tenantId</param>
        /// <returns>Dictionary after mapping, key is type of return function. For example: Integer, List Function has this return type</returns>
        private Dictionary<string, List<ReportFunction>> GetReportFunctionsByReportMode(ReportFunctionMode reportMode, Guid? tenantId)
        {
            // The factory groups the functions by DataType, and functions with a null DataType
            // share the empty-string key. The cache is given the mode and tenant along with this
            // factory.
            Func<Dictionary<string, List<ReportFunction>>> actionGetFunctionsByAllDataTypes = () =>
                                Context.Repository.GetFunctions(reportMode, tenantId, null).GroupBy(f => f.DataType ?? string.Empty).ToDictionary(g => g.Key, g => g.ToList());

            return AppCache.Instance.GetOrAddFunctionsByAllDataTypes(reportMode, tenantId, actionGetFunctionsByAllDataTypes);
        }

        private bool IsFilterFieldTenantField(ReportFilterField filter, List<QuerySourceField> queryResource)
        {
            var field = queryResource.FirstOrDefault(x => x.Id.Equals(filter.QuerySourceFieldId));

            if (field == null)
            {
                // if not found, we assume it's valid
                return true;
            }

            // For a field found in the list, the answer is its MatchedTenant flag.
            return field.MatchedTenant;
        }

        /// <summary>
        /// With a selected report part, its default subtotal and grand-total fields are passed to
        /// ValidateTotalFields. The method returns true on every path.
        /// </summary>
        public bool ValidateDefaultTotalFields()
        {
            if (Context.ReportPartIndex >= 0)
            {
                var sTFields = Context.ReportDefinition.ReportPart[Context.ReportPartIndex].ReportPartContent.GetDefaultSubTotalFields();
                bool isValidSTFields = this.ValidateTotalFields(sTFields, "bi.error.report.tp_del_fields_not_in_report_fields");

                var gTFields = Context.ReportDefinition.ReportPart[Context.ReportPartIndex].ReportPartContent.GetDefaultGrandTotalFields();
                bool isValidGTFields = this.ValidateTotalFields(gTFields, "bi.error.report.tp_del_fields_not_in_report_fields");
            }

            return true;
        }

        private bool ValidateTotalFields(List<ReportField> totalFields, string errorMessage)
        {
            totalFields.ForEach(field =>
            {
            });

            return true;
        }
    }
}
