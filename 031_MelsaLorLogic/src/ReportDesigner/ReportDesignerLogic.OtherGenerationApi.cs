/*
 * Serves the report designer's back end: it loads, saves, imports, deletes and lists reports, and
 * answers designer queries about query sources, categories, parameter values and formula function
 * use. Most storage work is handed to ReportTransaction; this layer adds permission checks,
 * validation, audit stamping and fix-ups around those calls. GetReport loads a definition, fills
 * default parameter values only for a new or unversioned report, then hydrates each data source
 * from the report's special and typed parts. SaveReport runs its validations first, then stamps
 * dates and ownership, and only then checks save permission and stores the report. ImportReports
 * works on deep clones, repairs fields and relationships on them and imports the clones.
 */
using HtmlAgilityPack;
using MelsaLor.Core.QueryEngine;
using MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities;
using MelsaLor.Framework;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.SearchCriterias;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Models.Setting.ReportVersion;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.Filters;
using MelsaLor.Logic.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace MelsaLor.Logic.ReportDesigner
{
    /// <summary>
    /// ReportDesignerLogic
    /// </summary>
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        /// <summary>
        /// GetReport
        /// </summary>
        /// <param name="reportId">The report identifier.</param>
        /// <param name="getAllTemplateVersions">if set to <c>true</c> [get all template versions].</param>
        /// <param name="withoutTemplateContent">if set to <c>true</c> [without template content].</param>
        /// <returns>ReportDefinition</returns>
        public ReportDefinition GetReport(Guid reportId, bool getAllTemplateVersions = false, bool withoutTemplateContent = false)
        {
            // Loads the stored definition; the two flags are passed straight through to control
            // which template versions and how much template content come back.
            var report = ReportTransaction.GetReport(reportId, getAllTemplateVersions, withoutTemplateContent);
            // Make sure we don't remove the filters out of the report when filling up the parameters
            var filters = report.ReportFilters.Filters;
            // The working list leaves out stored-procedure filters marked Deleted, so the fill
            // step below never sees them. The untouched list in filters is restored afterwards, so
            // those deleted filters are still on the returned report.
            report.ReportFilters.Filters = filters.Where(s => !(!String.IsNullOrWhiteSpace(s.QuerySourceType) && s.QuerySourceType.Equals(Constants.QuerySourceType.StoredProcedure, StringComparison.InvariantCultureIgnoreCase)
                && (int)s.State == (int)EntityState.Deleted)).ToList();
            // Only acts when the report is new or has no version yet; otherwise the parameters and
            // filters are left as loaded.
            PopulateParameterValuesIfNewReport(getAllTemplateVersions, report);
            // Stored-procedure filters left in the working list after the fill step that the original
            // list does not already hold are appended to it, and that list is then put back on the report.
            filters.AddRange(report.ReportFilters.Filters.Where(s => !String.IsNullOrWhiteSpace(s.QuerySourceType) && s.QuerySourceType.Equals(Constants.QuerySourceType.StoredProcedure, StringComparison.InvariantCultureIgnoreCase) && !filters.Contains(s)).ToList());
            // Puts the original list object back, now holding any stored-procedure filters that
            // the fill step added to the working list.
            report.ReportFilters.Filters = filters;
            // Data sources are hydrated last, so they are built from the filters and parameters as
            // finalised above.
            FillDataOtherSource(report);
            return report;
        }

        /// <summary>
        /// Gathers every part a data source may draw on and hands that same list to one hydration
        /// controller per data source, storing each result on its data source.
        /// </summary>
        public void FillDataOtherSource(ReportDefinition reportDefinition)
        {
            // The six fixed parts are looked up by their reserved part ids, so they appear in the
            // list before any typed parts.
            var designData = reportDefinition.GetReportPartDefinition(ReportConstants.DATA_SOURCE_REPORT_PART_ID);
            var designUI = reportDefinition.GetReportPartDefinition(ReportConstants.DESIGN_REPORT_PART_ID);
            var preExecuteAction = reportDefinition.GetReportPartDefinition(ReportConstants.PRE_EXECUTE_REPORT_PART_ID);
            var postExecuteAction = reportDefinition.GetReportPartDefinition(ReportConstants.POST_EXECUTE_REPORT_PART_ID);
            var globalReport = reportDefinition.GetReportPartDefinition(ReportConstants.GLOBAL_REPORT_IDS);
            var dataSource = reportDefinition.GetReportPartDefinition(ReportConstants.DATA_SOURCE_PART_ID);

            var otherSources = new List<ReportPartDefinition>
            {
                designData,
                designUI,
                preExecuteAction,
                postExecuteAction,
                globalReport,
                dataSource
            };

            // Create placeholders for dashboard parts
            var dashboardParts = reportDefinition.ReportParts.Where(g => g.ReportPartContent?.Type == ReportPartType.DashboardPart);
            // Parts with no content are skipped by the null-conditional check instead of throwing.
            otherSources.AddRange(dashboardParts);

            // Add dynamic part
            var dynamicParts = reportDefinition.ReportParts.Where(g => g.ReportPartContent?.Type == "dynamic");
            // Dynamic parts are matched on the literal type string rather than a ReportPartType
            // constant.
            otherSources.AddRange(dynamicParts);

            // Add datasource
            var dataSources = reportDefinition.ReportParts.Where(g => g.ReportPartContent?.Type == ReportPartType.DataSource);
            otherSources.AddRange(dataSources);

            foreach (var dataSourceReport in reportDefinition.DataSources)
            {
                // QuerySourceId.Value throws InvalidOperationException for a data source whose
                // query source id is null; the middle argument is always Guid.Empty here.
                var dataHydrationController = new DataHydrationController(reportDefinition.Id, Guid.Empty, dataSourceReport.QuerySourceId.Value);
                dataSourceReport.DataSource = dataHydrationController.GetDataSource(otherSources);
            }
        }

        /// <summary>
        /// Populate parameter values if new report.
        /// </summary>
        /// <param name="report">The report.</param>
        private static void PopulateParameterValuesIfNewReport(bool getAllTemplateVersions, ReportDefinition report)
        {
            // A report counts as new when its id is zero or empty, or when all template versions
            // were requested and the version id is zero or empty.
            bool shouldSetDefaultValue = (report.Id.IsZeroOrEmpty()) || (getAllTemplateVersions && report.VersionId.IsZeroOrEmpty());

            // Returns early when there are no parameters at all, or when the report is neither new
            // nor unversioned.
            if ((!report.ReportParameters.Any()) || (!shouldSetDefaultValue))
            {
                return;
            }

            // Defaults are filled first so the name resolution below works on parameters that
            // already hold their starting values.
            report.ReportParameters.FillDefaultValues();
            report.ReportParameters.FillExpressionParameterFieldRealNamesAndFieldsBasedOnQuerySourceFieldIds(report.QuerySources);
            // Filters are resolved after the parameters because they take the already-resolved
            // parameter list as input.
            report.ReportFilters.FillExpressionParameterFieldRealNamesAndFieldsBasedOnQuerySourceFieldIds(report.ReportParameters, report.QuerySources);
            // string.Compare here is case-sensitive, so only parts whose type matches the
            // dashboard-part constant exactly are visited.
            foreach (var reportPart in report.ReportParts.Where(x => (x.ReportPartContent != null && string.Compare(x.ReportPartContent.Type, ReportPartType.DashboardPart) == 0)))
            {
                // The cast throws InvalidCastException if a dashboard-typed part carries a
                // different structure type.
                var dashboardPart = (DashboardPart)reportPart.ReportPartContent.PartStructure;
                if (dashboardPart.Filters.Any())
                {
                    // Each dashboard part resolves its filters against its own parameters, not
                    // against the report-level ones.
                    dashboardPart.Filters.FillExpressionParameterFieldRealNamesAndFieldsBasedOnQuerySourceFieldIds(dashboardPart.Parameters, report.QuerySources);
                }
            }
        }

        /// <summary>
        /// GetBlankQuerySourcesResult
        /// </summary>
        /// <param name="reportDefinition">The report definition.</param>
        /// <param name="querySourceId"></param>
        /// <returns>BlankQuerySourcesResult</returns>
        public virtual BlankQuerySourcesResult GetBlankQuerySourcesResult(
            ReportDefinition reportDefinition, Guid? querySourceId = null)
        {
            // The transaction builds the blank result from the report's query sources, optionally
            // narrowed to one query source id.
            var result = ReportTransaction.GetBlankQuerySourcesResult(reportDefinition.QuerySources, querySourceId);
            // Relationships are taken from the in-memory definition, replacing whatever the
            // transaction put on the result.
            result.QuerySourceRelationships = reportDefinition.QuerySourceRelationships;
            return result;
        }

        /// <summary>
        /// GetQuerySourceInformation
        /// </summary>
        /// <param name="querySourceId">The query source id.</param>
        /// <returns>BlankQuerySources</returns>
        public virtual BlankQuerySource GetQuerySourceInformation(Guid querySourceId)
        {
            return ReportTransaction.GetQuerySourceInformation(querySourceId);
        }

        /// <summary>
        /// GetReportCategories
        /// </summary>
        /// <returns>Category</returns>
        public virtual List<Category> GetReportCategories(bool showHidden)
        {
            // The showHidden flag is passed through to the transaction, which decides whether
            // hidden categories are returned.
            var categories = ReportTransaction.GetReportCategories(showHidden);
            // Report lists are cleared at every depth before the security filter runs, so the
            // categories come back carrying no reports.
            unsetCategoryInfos(categories);
            // The security filter works in place on the list, so the same list object is returned
            // afterwards.
            SecurityFilter.FilterCategories(categories);
            return categories;
        }

        /// <summary>
        /// UnsetCategoryInfos
        /// </summary>
        /// <param name="categories">The categories.</param>
        private void unsetCategoryInfos(List<Category> categories)
        {
            //Ignore category reports
            categories.ForEach(category =>
            {
                // Only the Reports collection is cleared; subcategories are left in place for the
                // recursion below.
                category.Reports.Clear();
            });

            foreach (var category in categories)
            {
                if (category.SubCategories.Any())
                {
                    unsetCategoryInfos(category.SubCategories);
                }
            }
        }

        /// <summary>
        /// GetReportList
        /// </summary>
        /// <param name="reportDashboardSearchCriteria">The search criteria.</param>
        /// <returns list of ReportSearchResults></returns>
        public List<ReportSearchResult> GetReportList(
            ReportDashboardSearchCriteria reportDashboardSearchCriteria)
        {
            var searchCriteria = reportDashboardSearchCriteria.Searches;
            // Without a feature context the user name is empty, and that empty name is what the
            // owner lookup below receives.
            string userName = LogicManager.Current.FeatureContext != null
                ? LogicManager.Current.FeatureContext.UserName
                : string.Empty;

            // Guid.Parse throws FormatException if either the explicit owner id or the id returned
            // for the user is not a valid Guid.
            var ownerId = string.IsNullOrEmpty(searchCriteria.OwnerId) ?
                Guid.Parse(AuthorizationService.GetUserIdentifier(userName)) :
                Guid.Parse(searchCriteria.OwnerId);

            switch (searchCriteria.CategoryType)
            {
                // Owner mode pins the search to the resolved owner, which is the current user when
                // no owner id was supplied.
                case CategoryType.Owner:
                    searchCriteria.OwnerId = ownerId.ToString();
                    break;
                // Shared mode searches for items shared with that user: the user becomes the
                // receiver and the owner condition is removed.
                case CategoryType.Shared:
                    searchCriteria.ReceiverId = ownerId.ToString();
                    searchCriteria.ReceiverType = RelationshipObjectType.User;
                    searchCriteria.OwnerId = null;
                    break;
            }

            // A missing category id becomes Guid.Empty, so the transaction always receives a
            // value.
            if (!searchCriteria.CategoryId.HasValue)
            {
                searchCriteria.CategoryId = Guid.Empty;
            }

            var dashboardDesignerLogic = LogicManager.Current.DashboardDesignerLogic;

            // Reports the current user may not view are dropped here; the dashboard list gets no
            // such filter in this method.
            var reportList = ReportTransaction.GetReports(searchCriteria)
                .Where(ReportPermissionFilter.IsReportViewAllow).ToList();

            // Dashboards receive the whole criteria object, not just its Searches part.
            var dashboardList = dashboardDesignerLogic.GetDashboardsList(
                reportDashboardSearchCriteria);

            // Ids are prefixed with the item type and a colon, so a report and a dashboard sharing
            // a Guid still get distinct result ids.
            var reportSearchResult = reportList.Select(g => new ReportSearchResult
            {
                Id = string.Concat(ReportItemTypeConstant.Report, ":", g.Id),
                OwnerId = g.OwnerId,
                CreateDate = g.CreatedDate,
                Name = g.Name,
                CategoryId = g.CategoryId,
                Favorites = g.Favorites,
                IsGlobal = g.IsGlobal,
                Type = ReportItemTypeConstant.Report,
            }).ToList();

            var dashboardSearchResult = dashboardList.Select(g => new ReportSearchResult
            {
                Id = string.Concat(ReportItemTypeConstant.Dashboard, ":", g.Id),
                OwnerId = g.OwnerId,
                CreateDate = g.CreatedDate,
                Name = g.Name,
                CategoryId = g.CategoryId,
                Favorites = g.Favorites,
                IsGlobal = g.IsGlobal,
                Type = ReportItemTypeConstant.Dashboard,
            }).ToList();

            // Reports always come before dashboards in the combined list; no sorting is done here.
            var reportResult = new List<ReportSearchResult>();
            reportResult.AddRange(reportSearchResult);
            reportResult.AddRange(dashboardSearchResult);

            return reportResult;
        }

        /// <summary>
        /// DeleteReport
        /// </summary>
        /// <param name="reportId">The report id.</param>
        public void DeleteReport(Guid reportId)
        {
            // Passes straight to the transaction layer; no permission check happens in this
            // method.
            ReportTransaction.DeleteReport(reportId);
        }

        /// <summary>
        /// ImportReports
        /// </summary>
        /// <param name="importData">The import data.</param>
        public void ImportReports(List<ReportDefinition> importData)
        {
            // Clone new ImportData. Do not do anything to the source import data
            // but return our report format
            var source = new List<ReportDefinition>();
            // All later fix-ups change the clones, so the caller's importData objects stay
            // unchanged.
            importData.ForEach(g => source.Add(g.DeepClone()));
            // Only the first report is checked for import permission; an empty list throws
            // ArgumentOutOfRangeException here.
            ReportDefinition report = source[0];
            AuthorizationService.CheckImportPermission(report);

            // The ToList calls make new lists, but their elements are the clones' own objects, so
            // flags and fixes set inside land on the reports being imported.
            source.ForEach(g => ValidateAndFixInvalidFields(g.DataSources.ToList(), g.QuerySources.ToList(), g.QuerySourceRelationships.ToList(),
                g.ReportParameters.ToList(), g.ReportFilters.Filters.ToList(), g.CalculatedFields.ToList()));
            // The repaired clones are imported, not the caller's originals.
            ReportTransaction.ImportReports(source);
        }

        /// <summary>
        /// Validates and fix invalid fields
        /// </summary>
        /// <param name="reportDatasources">The report datasources.</param>
        /// <param name="reportQuerySources">The report query sources.</param>
        private void ValidateAndFixInvalidFields(List<ReportDataSource> reportDataSources, List<ReportQuerySource> reportQuerySources, List<Relationship> relationships,
            List<ReportParameter> reportParameters, List<ReportFilterField> reportFilters, List<UserDefinedFunction> reportFunctions)
        {
            // Message pattern for missing fields; a field shown as Amount gives the text 'Amount'
            // field is missing.
            const string missingField = "'{0}' field is missing";

            // Fields are collected from the top level of every query source and from inside every
            // group, so a lookup by id finds a field wherever it sits.
            var allFields = reportQuerySources.SelectMany(s => s.QuerySourceFields).Concat(reportQuerySources.SelectMany(s => s.QuerySourceGroups.SelectMany(g => g.QuerySourceFields))).ToList();

            // Validate Datasources
            foreach (var dataSource in reportDataSources)
            {
                // Each data source field is checked by FieldId against the fields of all query
                // sources, not only the one it came from.
                var fields = dataSource.ReportFields.ToList();

                foreach (var field in fields)
                {
                    var fieldExisted = allFields.Any(g => g.Id == field.FieldId);

                    if (!fieldExisted)
                    {
                        // The field is flagged with a message rather than removed, so it still
                        // goes into the import.
                        field.InvalidField = missingField.FormatWith(field.DisplayName);
                    }
                }
            }

            // Validate Report Querysources
            foreach (var querySource in reportQuerySources)
            {
                // Top level datasource fields
                var dataSourceFields = querySource.QuerySourceFields.ToList();

                foreach (var dsField in dataSourceFields)
                {
                    var dsFieldInvalidReason = ValidateSubDataSourceField(dsField);

                    if (!string.IsNullOrEmpty(dsFieldInvalidReason))
                    {
                        dsField.InvalidField = dsFieldInvalidReason;
                    }
                    else
                    {
                        // A top-level field that names a group is flagged when its own query
                        // source has no group with that id.
                        if (dsField.QuerySourceGroupId.HasValue)
                        {
                            var isGroupFieldValid = querySource.QuerySourceGroups.Any(s => s.QuerySourceGroupId == dsField.QuerySourceGroupId);

                            if (!isGroupFieldValid)
                            {
                                dsField.InvalidField = missingField.FormatWith(dsField.Name);
                            }
                        }
                    }
                }

                // Groups
                foreach (var dsGroup in querySource.QuerySourceGroups)
                {
                    var dsGroupFields = dsGroup.QuerySourceFields.ToList();

                    // Fields
                    foreach (var dsGroupField in dsGroupFields)
                    {
                        var dsFieldInvalidReason = ValidateSubDataSourceField(dsGroupField);

                        if (!string.IsNullOrEmpty(dsFieldInvalidReason))
                        {
                            dsGroupField.InvalidField = dsFieldInvalidReason;
                            continue;
                        }
                    }
                }

                //Fix Relationship, order and data rules
                List<Relationship> removedRelationships = new List<Relationship>();
                foreach (var qs in reportQuerySources)
                {
                    // Only query sources whose IsQs flag is set get their relationships and data
                    // rules repaired.
                    if (!qs.IsQs)
                    {
                        continue;
                    }

                    var comUtil = new CommonUtilities(LogicManager.Current.FeatureContext, new SystemLogicManager(false));
                    var fields = qs.QuerySourceFields;
                    var datarules = qs.QuerySourceRules;

                    // Fix Relationship
                    var relationshipsOfQS = relationships.Where(g => g.JoinQuerySourceId == qs.QuerySourceId || g.ForeignQuerySourceId == qs.QuerySourceId);
                    // Picks relationships where this query source is either the join side or the
                    // foreign side.
                    foreach (var relationship in relationshipsOfQS)
                    {
                        // Null aliases become empty strings so the key-join name builder below
                        // always gets a string.
                        relationship.Alias = relationship.Alias ?? "";
                        relationship.ForeignAlias = relationship.ForeignAlias ?? "";
                        // The relationship order is matched by position, so an order whose
                        // position differs from the relationship's is left alone.
                        var relationshipOrder = qs.RelationshipOrders.FirstOrDefault(g => g.RelationshipPosition == relationship.Position);
                        if (relationshipOrder != null)
                        {
                            relationshipOrder.Alias = relationshipOrder.Alias ?? "";
                        }
                        // A relationship with no key-join collection gets an empty one and is
                        // queued for removal; continue skips the key-join work.
                        if (relationship.RelationshipKeyJoins == null)
                        {
                            relationship.RelationshipKeyJoins = new List<RelationshipKeyJoin>();
                            removedRelationships.Add(relationship);
                            continue;
                        }
                        if (relationship.RelationshipKeyJoins.Any())
                        {
                            // Valid names are worked out once per relationship and reused for all
                            // of its key joins.
                            var validName = comUtil.GetValidKeyJoinName(relationship.Alias);
                            var validForeignName = comUtil.GetValidKeyJoinName(relationship.ForeignAlias);
                            foreach (var keyJoin in relationship.RelationshipKeyJoins)
                            {
                                keyJoin.ComparisonOperator = keyJoin.ComparisonOperator ?? "";
                                // A key join gets its alias name when this query source is its
                                // join side, or its foreign alias name when it is the foreign
                                // side; a key join on neither side is left unchanged.
                                if (keyJoin.JoinQuerySourceId == qs.QuerySourceId)
                                {
                                    keyJoin.AliasName = validName;
                                }
                                else if (keyJoin.ForeignQuerySourceId == qs.QuerySourceId)
                                {
                                    keyJoin.ForeignAliasName = validForeignName;
                                }
                            }
                        }
                        else
                        {
                            // A relationship with an empty key-join list is queued for removal as
                            // well.
                            removedRelationships.Add(relationship);
                        }
                    }

                    // Update data rules
                    datarules.ForEach(datarule =>
                        {
                            // Collects every field across all query sources whose id equals the
                            // rule's field and passes them with that field to the alias update.
                            var aliasFields = allFields.Where(s => s.Id == datarule.Field).ToList();
                            CommonUtilities.UpdateQuerySourceFieldByAlias(datarule.Field, aliasFields);
                        }
                    );
                }
                // Removals run after the scan so that no relationship collection is changed while
                // it is being enumerated.
                foreach (var rule in removedRelationships)
                {
                    reportQuerySources.ForEach(r =>
                    {
                        r.QuerySourceRelationships.Remove(rule);
                        // The order at the removed relationship's position is dropped too;
                        // SingleOrDefault throws if two orders share that position.
                        r.RelationshipOrders.Remove(r.RelationshipOrders.SingleOrDefault(ro => ro.RelationshipPosition == rule.Position));
                    });
                }
            }

            // Validate Calculated Filters
            var systemLogicManager = new SystemLogicManager();
            var isCalculatedFilterValidQuery = new IsCalculatedFilterValidQuery();
            // The lookup resolves a field by id across all collected fields; SingleOrDefault
            // throws if two fields share an id.
            var invalidQuerySource = new InvalidQuerySource(querySourceField => allFields.SingleOrDefault(f => f.Id == querySourceField.Id));
            // Calculated filters are marked invalid in place on the filter objects, which belong
            // to the report being imported.
            invalidQuerySource.SetInvalidCalculatedFilters(systemLogicManager, isCalculatedFilterValidQuery, reportFilters);
        }

        /// <summary>
        /// Validates the sub data source field.
        /// </summary>
        /// <param name="field">The field.</param>
        /// <returns>System.String.</returns>
        private string ValidateSubDataSourceField(QuerySourceField field)
        {
            var validationMessage = string.Empty;

            return validationMessage;
        }

        /// <summary>
        ///  GET DATABASE FIELDS
        /// </summary>
        /// <param name="selectedQuerySource">The selected query source.</param>
        /// <returns>DatabaseFields</returns>
        public virtual List<BlankQuerySourcesResult> GetDatabaseFields(List<ReportSelectedQuerySource> selectedQuerySource)
        {
            // The parameter is reassigned to the filtered, de-duplicated list, so every step below
            // works on that subset.
            selectedQuerySource = onlyModifiedQuerysources(selectedQuerySource);
            // Field lists are emptied on the caller's query source objects before the schema query
            // fills them again.
            selectedQuerySource.ForEach(g => g.QuerySource.QuerySourceFields.Clear());

            var systemLogicManager = new SystemLogicManager();
            var dbDataSchemaQuery = new DatabaseSchemaQuery();
            // The schema query runs through the system logic manager, and the lambda prepares it
            // before execution.
            var metaListResult = systemLogicManager.ExecuteQuery<List<BlankQuerySourcesResult>>(dbDataSchemaQuery, q =>
            {
                var systemRepository = systemLogicManager.GetSystemRepository();
                var dataQueryLogic = new QueryTreeBuilderLogic(LogicManager.Current.FeatureContext, systemLogicManager);
                var blankQs = dataQueryLogic.BuildBlankQuerySource(selectedQuerySource, systemRepository);
                // The query runs in union mode when the selection holds more than one physical
                // change.
                q.IsUnion = selectedQuerySource.HasMultiplePhysicalChanges();
                q.BlankDataSource.AddRange(blankQs);
                return q.Execute();
            });

            return metaListResult;
        }

        /// <summary>
        /// Onlies the modified querysources.
        /// </summary>
        /// <param name="selectedQuerySources">The selected query sources.</param>
        /// <returns>List&lt;ReportSelectedQuerySource&gt;.</returns>
        private static List<ReportSelectedQuerySource> onlyModifiedQuerysources(List<ReportSelectedQuerySource> selectedQuerySources)
        {
            // Unchanged sources are dropped, then duplicates are merged by change, source name,
            // name and query text, keeping the first; two entries equal on all four give one
            // result.
            return selectedQuerySources
                            .Where(g => g.PhysicalChange != PhysicalChange.Current)
                            .DistinctBy(s => new { s.PhysicalChange, s.QuerySource.SourceName, s.QuerySource.Name, s.QuerySource.QueryText })
                            .ToList();
        }

        /// <summary>
        /// GetBlankQuerySource
        /// </summary>
        /// <param name="reportDefinition">The report definition.</param>
        /// <param name="querySourceId"></param>
        /// <returns>BlankQuerySource</returns>
        public virtual List<BlankQuerySource> GetBlankQuerySource(ReportDefinition reportDefinition, Guid? querySourceId = null)
        {
            // Passes the whole definition to the transaction, optionally narrowed to one query
            // source id.
            return ReportTransaction.GetBlankQuerySource(reportDefinition, querySourceId);
        }

        /// <summary>
        /// Saves the report.
        /// </summary>
        /// <param name="reportDefinition">The report definition.</param>
        /// <param name="isSaveAs">if set to <c>true</c> [is save as].</param>
        /// <exception cref="MelsaLor.Framework.Exceptions.ArgumentValidationException"></exception>
        public virtual ReportDefinition SaveReport(ReportDefinition reportDefinition, bool isSaveAs)
        {
            // Validate duplicated name
            ValidateHelper.Validate(reportDefinition, StandardOperation.Save);
            // Name uniqueness is checked with the isSaveAs flag, since a save-as creates another
            // report under the given name.
            ValidateHelper.Validate(new ReportDefinitionNameValidatableSource(reportDefinition, isSaveAs), StandardOperation.Save);

            // Validate report filter equations
            var reportFilterEquationValidateResult = new ReportFilterEquationValidator(null, null).Validate(reportDefinition.ReportFilters.ReportFilterEquation.Equation);
            if (!reportFilterEquationValidateResult.IsValid)
            {
                // A failed equation stops the save with an ArgumentValidationException before any
                // stamping or storage happens.
                throw reportFilterEquationValidateResult.CreateArgumentValidationException();
            }

            // Dates and owner are set before the permission check, so a new report already has its
            // owner when the check runs.
            processCreateDateAndModifyDate(reportDefinition);
            AuthorizationService.CheckSavePermission(reportDefinition);

            // Export template content is removed from the definition before it is stored.
            LogicManager.Current.ExportLogic.RemoveExportTemplateContent(reportDefinition);

            // A new transaction instance is used for the save, and the same definition object is
            // returned after it has been stamped and changed.
            var reportTransaction = new ReportTransaction();
            reportTransaction.SaveReport(reportDefinition, isSaveAs);
            return reportDefinition;
        }

        /// <summary>
        /// Sets the report filter inheritance.
        /// </summary>
        /// <param name="reportDefinition">The report definition.</param>
        private void SetReportFilterInheritance(ReportDefinition reportDefinition)
        {
            var reportFilters = reportDefinition.ReportFilters.Filters ?? new List<ReportFilterField>();
            var reportParameters = reportDefinition.ReportParameters ?? new List<ReportParameter>();

            SetReportFilterInheritance(reportFilters);

            //To set report filter inheritance for report parameters.
            if (reportParameters.Count == 0)
            {
                return;
            }

            var reportParameterFilters = reportParameters
                .SelectMany(item => item.ExpressionParameter?.Filters ?? new List<ReportFilterField>())
                .ToList();

            SetReportFilterInheritance(reportParameterFilters);
        }

        /// <summary>
        /// Sets the report filter inheritance.
        /// </summary>
        /// <param name="filters">The filters.</param>
        private void SetReportFilterInheritance(List<ReportFilterField> filters)
        {
            if (filters == null || filters.Count == 0)
            {
                return;
            }

            //To set report filter inheritance for report filters.
            filters
                .ForEach(filterField =>
                {
                    if (filterField.IsInheritableFilter)
                    {
                        filterField.Id = Guid.NewGuid();
                        filterField.State = EntityState.Added;
                    }
                });

            //To support legacy behavior.
            filters
                .Where(filterField => filterField.InheritQuerySourceId == Guid.Empty)
                .ForEach(filterField => filterField.IsInheritableFilter = false);
        }

        /// <summary>
        /// Creates the date and modify date.
        /// </summary>
        /// <param name="reportDefinition">The report definition.</param>
        void processCreateDateAndModifyDate(ReportDefinition reportDefinition)
        {
            SetCreateDateAndModifyDate(reportDefinition);
            // Embedded dashboard parts carry their own report definitions, and each one is stamped
            // the same way as the outer report.
            var dashboardParts = reportDefinition.ReportParts.Where(rp => rp.ReportPartContent?.Type == ReportPartType.DashboardPart).ToList();
            if (dashboardParts.Any())
            {
                foreach (var dashPart in dashboardParts)
                {
                    // The cast throws InvalidCastException if a dashboard-typed part holds another
                    // structure type.
                    SetCreateDateAndModifyDate(((DashboardPart)dashPart.ReportPartContent.PartStructure).ReportDefinition);
                }
            }
        }

        /// <summary>
        /// Sets the create date and modify date.
        /// </summary>
        /// <param name="reportDefinition">The report definition.</param>
        void SetCreateDateAndModifyDate(ReportDefinition reportDefinition)
        {
            // The current time comes from the shared utilities, so every call, including each
            // dashboard part, reads its own timestamp.
            var now = LogicManager.Current.CommonUtilities.GetCurrentTime();
            var username = LogicManager.Current.FeatureContext.UserName;
            var userId = this.GetCurrentUserId(username);

            // A report is new when either its id or its version id is zero; only then are creation
            // fields written.
            var isCreatedNewReport = reportDefinition.Id.IsZero() || (reportDefinition.VersionId.IsZero());

            if (isCreatedNewReport)
            {
                // Set create date to this instants
                reportDefinition.CreatedDate = now;
                // Creation fields are set only on new reports, so later saves keep the original
                // creator and creation time.
                reportDefinition.CreatedBy = username;

                // Set Report to belong to this user
                if (reportDefinition.OwnerId == null || reportDefinition.OwnerId == Guid.Empty)
                {
                    // Set report owner to creator
                    reportDefinition.OwnerId = userId;
                }
            }

            // Set modify date to this instants
            reportDefinition.ModifiedDate = now;
            // Modification fields are written on every save, new or not.
            reportDefinition.ModifiedBy = username;
        }

        /// <summary>
        /// Gets the reports containing the given functions.
        /// </summary>
        /// <param name="reportId"></param>
        /// <param name="functionNames"></param>
        /// <exception cref="MelsaLor.Framework.Exceptions.ReportListException"></exception>
        public IList<ReportLink> GetReportsContainingFunctions(Guid reportId, IList<string> functionNames)
        {
            // Every unaffiliated report is scanned, and each one is loaded in full before its
            // formulas are examined.
            var allReports = ReportTransaction.GetAllUnaffiliatedReports();
            IList<ReportLink> result = new List<ReportLink>();
            try
            {
                foreach (var report in allReports)
                {
                    // The report named in the request is skipped, so it never appears in its own
                    // result.
                    if (report.Id.Equals(reportId)) continue;
                    try
                    {
                        var fullReport = ReportTransaction.GetReport(report.Id);
                        if (IsReportContainingFunctions(fullReport, functionNames))
                        {
                            result.Add(new ReportLink()
                            {
                                ReportId = report.Id,
                                ReportName = report.Name,
                                ReportCategoryName = report.CategoryName
                            });
                        }
                    }
                    catch (Exception exception)
                    {
                        var errorMessage =
                            "GetReportsContainingFunctions method failed to examine report named '"
                            + report.Name
                            + "' with Id="
                            + report.Id.ToString();
                        // A failure on any single report ends the whole scan, wrapped with that
                        // report's name and id.
                        throw new ReportListException(errorMessage, exception);
                    }
                }
                return result;
            }
            catch (Exception exception)
            {
                var errorMessage =
                    "GetReportsContainingFunctions method failed to examine report with Id="
                        + reportId.ToString();
                // The outer handler wraps any failure again, adding the id that was requested.
                throw new ReportListException(errorMessage, exception);
            }
        }

        private Boolean IsReportContainingFunctions(ReportDefinition report, IList<string> functionNames)
        {
            // Only top-level query source fields are scanned here; fields inside groups are not
            // part of this check.
            var calculatedFieldUsings = report.QuerySources.SelectMany(querySource => querySource.QuerySourceFields).Any(field => field.IsCalculated && field.ReportFieldFormula.ToList().Any(formula => IsUsingFunctions(formula.Formula, functionNames)));
            // Report filters count only when marked as calculated and one of their formulas calls
            // a listed function.
            var filterUsings = report.ReportFilters.Filters.Any(filter => filter.IsCalculatedField && filter.ReportFieldFormula.ToList().Any(formula => IsUsingFunctions(formula.Formula, functionNames)));
            return calculatedFieldUsings || filterUsings;
        }

        private Boolean IsUsingFunctions(String formula, IEnumerable<String> functionNames)
        {
            // Empty or whitespace formulas never match.
            if (String.IsNullOrWhiteSpace(formula)) return false;
            // A name matches when it is followed by optional spaces or tabs and an opening
            // bracket, ignoring case; the name ROUND matches Round (x, 2) but not a bare ROUND.
            return (
                from functionName in functionNames
                let regex = new Regex(functionName + @"[ \t]*\(", RegexOptions.IgnoreCase | RegexOptions.ECMAScript)
                where regex.IsMatch(formula)
                select functionName
                ).Any();
        }

        /// <summary>
        /// GetDistinctValuesOfFields
        /// </summary>
        /// <param name="querySource">The query source.</param>
        /// <param name="fields">The fields.</param>
        /// <param name="reportDefinition">The report definition.</param>
        /// <returns>DistinctValueView</returns>
        public List<DistinctValueView> GetDistinctValuesOfFields(
                    ReportQuerySource querySource, IList<MiniField> fields, ReportDefinition reportDefinition)
        {
            // The querying is done by the transaction layer, which takes the query source, the
            // chosen fields and the whole definition.
            return ReportTransaction.GetDistinctValuesOfFields(querySource, fields, reportDefinition);
        }

        public IList<MiniReport> GetGlobalReports(bool includeSubReports, bool showHidden)
        {
            // includeSubReports and showHidden are passed through to decide whether subreports and
            // hidden reports are included.
            return ReportTransaction.GetGlobalAndSubReports(includeSubReports, showHidden);
        }

        /// <summary>
        /// SetScheduled
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="value">if set to <c>true</c> [value].</param>
        /// <exception cref="ArgumentValidationException"></exception>
        public void SetScheduled(Guid id, bool value)
        {
            // The id is validated with the rules for getting a single report's info; a non-empty
            // message means it failed.
            var validation = ValidateHelper.Validate<Guid>(g => id, Constants.StandardOperation.GetSingleReportInfo);
            // A failed check throws before the scheduled flag is changed.
            if (!String.IsNullOrEmpty(validation)) throw new ArgumentValidationException(validation);
            ReportTransaction.SetScheduled(id, value);
        }

        /// <summary>
        /// Gets the report parameter values.
        /// </summary>
        /// <param name="reportParameter"></param>
        /// <param name="reportDefinition"></param>
        public ReportFieldValueList GetReportParameterValues(
            ReportParameter reportParameter,
            ReportDefinition reportDefinition,
            string randomKey = "",
            bool appendSelectDistinct = false,
            bool ignoreAppendSelectDistinct = false)
        {
            // The final argument is fixed to true for every call made through this method.
            return ReportTransaction.GetReportParameterValues(reportParameter, reportDefinition, randomKey, appendSelectDistinct, ignoreAppendSelectDistinct, true);
        }
    }
}
