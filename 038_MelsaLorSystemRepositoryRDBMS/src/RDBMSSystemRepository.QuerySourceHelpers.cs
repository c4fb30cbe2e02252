/*
 * Links report data sources to stored query sources and keeps query-source metadata consistent
 * after edits in the relational system repository. Report data sources get their connection,
 * category and query-source ids from their encoded unique names, using one batched lookup by
 * category name. A connection rename rewrites field expressions, total expressions and form HTML
 * in the reports that use that connection, saves what changed, then clears temporary data for
 * those ids. Other helpers reorder categories, copy disabled and invalid flags between connection
 * models, default field visibility flags in batches, and test whether an expression refers to a
 * given field. State lives in the passed models and in the database, reached through the class's
 * Query, Execute and select calls.
 */
using MelsaLor.Framework;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Utility;
using Teltera.Synergy.SystemRepository;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        /// <summary>
        /// Fills ConnectionId, QuerySourceCategoryId and QuerySourceId on report data sources whose
        /// unique names encode a parameter index, a category index and a category name. Data
        /// sources without a unique name are left as they are. So are those whose name lacks any of
        /// the three parts, and those in a report with no params. A data source gets a
        /// QuerySourceId only when its composed category name is returned by the lookup.
        /// </summary>
        private void AssignQuerySourcesToReportDataSources(List<ReportDefinition> reportDefinitions)
        {
            // An empty list returns before the param load and the lookup query run.
            if (!reportDefinitions.Any())
            {
                return;
            }

            //Get full params and categories
            ReportDefinitionUniqueNameToIdAdaptor.LoadReportParamFullInfo(reportDefinitions, this);

            //To Support old report configuration might don't have values for ConnectionId, QuerySourceCategoryId and QuerySourceId
            //1. Collect all queryCategoryNames from our ReportDefinitions
            List<string> queryCategoryNames = new List<string>();

            //2. Collect ReportDataSource that doesn't identify QuerySourceCategoryId and ConnectionId
            Dictionary<string, List<ReportDataSource>> queryCategoryNameAndReportDataSources = new Dictionary<string, List<ReportDataSource>>();
            // Maps each wrapped key back to its plain category name, because the lookup result is
            // keyed by name alone.
            Dictionary<string, string> keyToQueryCategoryName = new Dictionary<string, string>();

            foreach (ReportDefinition reportDefinition in reportDefinitions)
            {
                foreach (ReportDataSource reportDataSource in reportDefinition.ReportDataSource)
                {
                    //Ignore report data sources without a unique name
                    if (!string.IsNullOrEmpty(reportDataSource.QuerySourceUniqueName))
                    {
                        // The shared regex splits the unique name into named groups. All three
                        // groups must succeed, otherwise the data source is skipped.
                        Match match = ReportAdaptorBase.QuerySourceMatching.Match(reportDataSource.QuerySourceUniqueName);
                        if (match.Groups["paramIndex"].Success && match.Groups["categoryIndex"].Success && match.Groups["categoryName"].Success)
                        {
                            // The parsed indexes address ReportParams, and then that param's
                            // Categories, by position, so the full param info must be loaded
                            // first. An index past the end throws ArgumentOutOfRangeException.
                            int paramIndex = int.Parse(match.Groups["paramIndex"].Value);
                            int categoryIndex = int.Parse(match.Groups["categoryIndex"].Value);
                            string categoryName = match.Groups["categoryName"].Value;

                            if (reportDefinition.ReportParams.Any())
                            {
                                // The param at paramIndex supplies the connection id, and its
                                // category at categoryIndex supplies the category id.
                                Guid connectionId = reportDefinition.ReportParams[paramIndex].Id;
                                reportDataSource.ConnectionId = connectionId;

                                Guid querySourceCategoryId = reportDefinition.ReportParams[paramIndex].Categories[categoryIndex].Id;
                                reportDataSource.QuerySourceCategoryId = querySourceCategoryId;

                                // Composes the full category name from the param name, the param
                                // category's name and the matched name, using the shared format.
                                // This composed name is what is sent to the lookup.
                                string queryCategoryName = string.Format(
                                    SynergyConstants.QueryCategoryNameFormat,
                                    reportDefinition.ReportParams[paramIndex].Name,
                                    reportDefinition.ReportParams[paramIndex].Categories[categoryIndex].Name,
                                    categoryName);

                                queryCategoryNames.Add(queryCategoryName);

                                // Keying by connection id plus name keeps same-named categories of
                                // different connections in separate groups. Data sources sharing
                                // both the id and the name are collected into one list.
                                string key = DictionaryKeysWrapper.GetWrapperQuerySourceCategoryNameAndConnectionIdKey(connectionId, queryCategoryName);
                                keyToQueryCategoryName[key] = queryCategoryName;
                                if (queryCategoryNameAndReportDataSources.ContainsKey(key))
                                {
                                    queryCategoryNameAndReportDataSources[key].Add(reportDataSource);
                                }
                                else
                                {
                                    queryCategoryNameAndReportDataSources[key] = new List<ReportDataSource> { reportDataSource };
                                }
                            }

                        }
                    }
                }
            }

            // Removes duplicate names so each category name is sent to the lookup once. The result
            // is then turned into a dictionary by QuerySourceCategoryName, and ToDictionary throws
            // if two returned entries share a name.
            queryCategoryNames = queryCategoryNames.Distinct().ToList();

            //Get all QuerySourceCategoryId by queryCategoryNames.
            Dictionary<string, ReportDataSource> querySourceCategory = GetQuerySourceInfoByNames(queryCategoryNames).ToDictionary(e => e.QuerySourceCategoryName, e => e);

            //Update queryCategoryNameAndReportDataSources and missing data of ReportDataSource
            foreach (KeyValuePair<string, List<ReportDataSource>> kvp in queryCategoryNameAndReportDataSources)
            {
                // The lookup result is keyed by QuerySourceCategoryName, so it is probed with the
                // category name behind each wrapped connection-and-name key.
                if (querySourceCategory.ContainsKey(keyToQueryCategoryName[kvp.Key]))
                {
                    foreach (ReportDataSource renderApplySource in kvp.Value)
                    {
                        // Every data source in a matched group gets the same QuerySourceId. Groups
                        // that share a category name under different connections also receive the
                        // same id, since the lookup is by name alone.
                        renderApplySource.QuerySourceId = querySourceCategory[keyToQueryCategoryName[kvp.Key]].QuerySourceId;
                    }
                }
            }
        }

        /// <summary>
        /// Reorders categories in place by removing items and appending them. The first category
        /// whose Id differs from NotCategoryId is moved to the end, then the category with that Id
        /// is moved after it, so it ends last. Example: [A, P, B], with P holding NotCategoryId,
        /// becomes [P, B, A] and then [B, A, P].
        /// </summary>
        private void SortCategoriesAndSubCategories(List<Category> categories)
        {
            // Ids are compared as text against the constant, so the constant must be written in
            // the default Guid.ToString format to match.
            Category predefineCat = categories.FirstOrDefault(e => string.Equals(e.Id.ToString(), SynergyConstants.NotCategoryId));
            Category defaultCategory = categories.FirstOrDefault(e => !string.Equals(e.Id.ToString(), SynergyConstants.NotCategoryId));
            if (defaultCategory != null)
            {
                //push the default category to the end
                bool? userFolDefault = categories.Remove(defaultCategory);
                categories.Add(defaultCategory);
            }

            if (predefineCat != null)
            {
                categories.Remove(predefineCat);
                //push predefine category of user to the end
                categories.Add(predefineCat);

            }

            // In each category, the first default-type subcategory is moved to the end, then the
            // first subcategory of any other type, so that one ends last. With several
            // subcategories of one kind, only the first is moved. Inserting at Count appends.
            foreach (Category cat in categories)
            {
                Category defaultSubCat = cat.SubCategories.FirstOrDefault(e => e.Type == CategoryType.DefaultCategory);
                Category otherSubCat = cat.SubCategories.FirstOrDefault(e => e.Type != CategoryType.DefaultCategory);
                if (defaultSubCat != null)
                {
                    bool? defaultFolder = cat.SubCategories.Remove(defaultSubCat);
                    cat.SubCategories.Insert(cat.SubCategories.Count, defaultSubCat);
                }

                if (otherSubCat != null)
                {
                    bool? otherFolder = cat.SubCategories.Remove(otherSubCat);
                    cat.SubCategories.Insert(cat.SubCategories.Count, otherSubCat);
                }
            }
        }

        /// <summary>
        /// Copies changed flags from result into model. First it collects the ids of result's query
        /// sources whose IsDisabled differs from the model query source with an equal name and
        /// database, as compared by AreEqual. Then each model query source with one of those ids
        /// takes IsDisabled from the result source with that id. It takes IsInvalidQuerySource only
        /// when it isn't already invalid, so an invalid mark already in model is kept.
        /// </summary>
        private void CollectQuerySourceCategoryIds(Connection model, Connection result)
        {
            List<Guid> querySourceIdsIsModified = new List<Guid> { };
            // For each result query source, the comparison uses the first model query source,
            // across all groups, whose name and database are equal.
            result.DBSource.QuerySources.ForEach(e => { querySourceIdsIsModified.AddRange(e.QuerySources.Where(s => s.IsDisabled != model.DBSource.QuerySources.SelectMany(c => c.QuerySources).FirstOrDefault(a => AreEqual(a.Name, s.Name, a.Database, s.Database)).IsDisabled).Select(s => s.Id).ToList()); });
            model.DBSource.QuerySources.ForEach(e => e.QuerySources.Where(s => querySourceIdsIsModified.Contains(s.Id)).ToList().ForEach(a => { a.IsDisabled = result.DBSource.QuerySources.Find(r => r.QuerySources.Any(s => s.Id == a.Id)).QuerySources.FirstOrDefault(s => s.Id == a.Id).IsDisabled; if (!a.IsInvalidQuerySource) { a.IsInvalidQuerySource = result.DBSource.QuerySources.Find(r => r.QuerySources.Any(s => s.Id == a.Id)).QuerySources.FirstOrDefault(s => s.Id == a.Id).IsInvalidQuerySource; } }));
        }

        /// <summary>
        /// Sets the disable status of the first other QuerySource having the same Alias
        /// </summary>
        /// <param name="querySource">QuerySource</param>
        /// <param name="isDisabled">Status to set</param>
        private void SetQuerySourceDisabledStatus(QuerySource querySource, bool isDisabled)
        {
            // Loads every query source of the given source's category. The order in which they
            // come back decides which same-alias source is picked.
            List<QuerySource> querySources = GetQuerySourceByCategory(querySource.CategoryId);

            //Find other QuerySources with the same Alias
            querySources = querySources
                .Where(e => !e.Id.Equals(querySource.Id) &&
                    AreEqual(e.Alias, querySource.Alias, e.QuerySourceCategoryName, querySource.QuerySourceCategoryName))
                .ToList();

            QuerySource firstQuerySourceWithSameName = querySources.FirstOrDefault();

            Guid? firstQuerySourceId = firstQuerySourceWithSameName?.Id;
            // When no other source shares the alias and category name, nothing is written.
            // Otherwise only that one row's disabled flag is updated.
            if (firstQuerySourceId != null)
            {
                Execute(Queries.UpdateQuerySourceDisabledStatus, new { IsDisabled = isDisabled, QuerySourceId = firstQuerySourceId.Value });
            }
        }

        /// <summary>
        /// Scans the expression for field references outside quoted text and returns true at the
        /// first one that names queryField. A bare reference matches by field alias alone. A
        /// qualified reference needs the field and table to match, and any database or connection
        /// qualifier must also equal the field's category or connection name. Names found in the
        /// expression are compared with the field's names wrapped in double quotes.
        /// </summary>
        private bool ExpressionReferencesField(string expression, QuerySourceFieldInfo queryField, List<Guid> querySourceIds)
        {
            var listQuote = ExpressionParser.GetListOfQuotes(expression);
            // Each case sets the values it uses from the current match before using them, so
            // nothing carries over between matches.
            var dbName = string.Empty;
            var tableName = string.Empty;
            var connectionName = string.Empty;
            var fieldName = string.Empty;

            foreach (Match match in Regex.Matches(expression, StringFormattingConstants.SystemFieldMachteFormat))
            {
                // Matches inside quoted literals are skipped, so text within strings is not taken
                // as a field reference.
                if (ExpressionParser.IsInQuote(match, listQuote)) continue;

                // Counts how many of the three qualifier groups matched, which tells how qualified the
                // reference is. Each qualifier shifts one group to the left: with one qualifier
                // the table sits in ConnectionName; with two, the database is in ConnectionName
                // and the table in DatabaseName.
                int entityType = Convert.ToInt32(match.Groups["ConnectionName"].Success) +
                                 Convert.ToInt32(match.Groups["DatabaseName"].Success) +
                                 Convert.ToInt32(match.Groups["TableName"].Success);
                fieldName = match.Groups["FieldName"].Value;

                switch (entityType)
                {
                    // One qualifier: only the field and table are checked.
                    case 1:
                        tableName = match.Groups["ConnectionName"].Value;
                        if (MatchesFieldReference(fieldName, tableName, queryField, querySourceIds))
                        {
                            return true;
                        }
                        break;
                    // Two qualifiers: the field and table must match, and the database part must
                    // equal the quoted category name. For example, a field from category Sales
                    // needs the database part to be "Sales" with its quotes.
                    case 2:
                        dbName = match.Groups["ConnectionName"].Value;
                        tableName = match.Groups["DatabaseName"].Value;
                        if (MatchesFieldReference(fieldName, tableName, queryField, querySourceIds) && dbName.IsNotNullAndEquals(string.Format("\"{0}\"", queryField.QuerySourceCategoryName)))
                        {
                            return true;
                        }

                        break;
                    // Three qualifiers: the field and table must match, and so must the quoted
                    // category name and the quoted connection name.
                    case 3:
                        connectionName = match.Groups["ConnectionName"].Value;
                        dbName = match.Groups["DatabaseName"].Value;
                        tableName = match.Groups["TableName"].Value;
                        if (MatchesFieldReference(fieldName, tableName, queryField, querySourceIds) && dbName.IsNotNullAndEquals(string.Format("\"{0}\"", queryField.QuerySourceCategoryName)) && connectionName.IsNotNullAndEquals(string.Format("\"{0}\"", queryField.ConnectionName)))
                        {
                            return true;
                        }

                        break;
                    // No qualifier: a bare field matches on its alias only, whatever query source
                    // it belongs to.
                    default:
                        if (fieldName.IsNotNullAndEquals(string.Format("\"{0}\"", queryField.FieldAlias)))
                        {
                            return true;
                        }

                        break;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns true in two cases. The first is a matching field alias plus a table equal to the
        /// quoted query source name or alias. The second is a matching field name plus a table
        /// equal to the quoted alias, with the field's QuerySourceId in querySourceIds. Only the
        /// second case checks the id list.
        /// </summary>
        private bool MatchesFieldReference(string fieldName, string tableName, QuerySourceFieldInfo queryField, List<Guid> querySourceIds)
        {
            return (fieldName.IsNotNullAndEquals(string.Format("\"{0}\"", queryField.FieldAlias)) &&
                    (tableName.IsNotNullAndEquals(string.Format("\"{0}\"", queryField.QuerySourceName)) || tableName.IsNotNullAndEquals(string.Format("\"{0}\"", queryField.QuerySourceAlias))))
                   || (fieldName.IsNotNullAndEquals(string.Format("\"{0}\"", queryField.Name)) &&
                       tableName.IsNotNullAndEquals(string.Format("\"{0}\"", queryField.QuerySourceAlias)) && querySourceIds.Contains(queryField.QuerySourceId));
        }

        /// <summary>
        /// Fills in the filterable and visible flags of the fields of the enabled
        /// <see cref="QuerySource" />s and saves them in batches.
        /// </summary>
        /// <param name="querySourceIds">QuerySources</param>
        /// <param name="securitySetting">SecuritySetting</param>
        private void UpdateQuerySourceFieldVisibility(List<QuerySource> querySourceIds, SecuritySetting securitySetting = null)
        {
            // Only enabled query sources are kept. If none remain, nothing is read or written.
            List<Guid> querySourceIdsList = querySourceIds.Where(e => !e.Disabled).Select(e => e.Id).ToList();
            if (querySourceIdsList == null || querySourceIdsList.Count == 0)
            {
                return;
            }

            List<QuerySourceField> querySourceFields =
                Query<QuerySourceField>(
                    Queries.GetQuerySourceFieldsByQuerySourceIds(querySourceIdsList));
            // A null Filterable or Visible becomes true, and values already set are kept. Every
            // loaded field is written back, whether it changed or not.
            querySourceFields.ForEach(e => { e.Filterable = (e.Filterable != null ? e.Filterable : true); e.Visible = (e.Visible != null ? e.Visible : true); });

            List<QuerySourceField> batchUpdated = new List<QuerySourceField>();

            // Sends a batch when it reaches BatchInsertSize or at the last field. Example: 250
            // fields with a size of 100 flush at i = 99, 199 and 249, giving batches of 100, 100
            // and 50. A fresh list is started after each flush. With no fields, nothing is
            // executed.
            for (int i = 0; i < querySourceFields.Count; i++)
            {
                batchUpdated.Add(querySourceFields[i]);

                if ((i + 1) % SystemRepoSettings.BatchInsertSize == 0
                    || i == querySourceFields.Count - 1)
                {
                    Execute(Queries.UpdateQuerySourceFieldFilterableAndVisible, batchUpdated);
                    batchUpdated = new List<QuerySourceField>();
                }
            }
        }

        /// <summary>
        /// Updates all <see cref="ReportPart" />s and
        /// <see cref="QuerySourceField" />s that are tied to the given <see cref="Connection" />
        /// with the new name, if it was changed.
        /// </summary>
        /// <param name="model">Connection</param>
        private void RenameConnectionReferences(Connection model)
        {
            // The affected reports are found by the connection id. When none are found, nothing is
            // rewritten or saved.
            List<Guid> reportIds = GetReportIdsByConnectionId(model.Id);

            if (reportIds == null || reportIds.Count == 0)
            {
                return;
            }

            List<QuerySourceField> querySourcefields = new List<QuerySourceField>();
            List<ReportPartDefinition> reportPartDefinitions = new List<ReportPartDefinition>();

            foreach (Guid reportId in reportIds)
            {
                // Only fields that are enabled and visible have their expressions rewritten.
                List<QuerySourceField> forbiddenFields =
                    SelectByField<QuerySourceField>(e => e.ReportId, reportId)
                    .Where(e => (!e.IsDisabled && e.Visible == true)).ToList();

                List<ReportPartDefinition> reportPartDefs =
                    SelectByField<ReportPartDefinition>(e => e.ReportId, reportId).ToList();

                //Update QuerySourceField
                if (forbiddenFields.Count > 0)
                {
                    using (List<QuerySourceField>.Enumerator itr = forbiddenFields.GetEnumerator())
                    {
                        while (itr.MoveNext())
                        {
                            QuerySourceField querySourceField = itr.Current;

                            // Replaces model.OriginalName with model.Name in the expression. Only
                            // fields whose text changed, compared ordinally, are collected for
                            // saving.
                            string newExpression = ExpressionParser.ReplaceConnectionName(
                                querySourceField.Expression, model.OriginalName, model.Name);

                            if (!querySourceField.Expression.Equals(newExpression,
                                StringComparison.Ordinal))
                            {
                                querySourceField.Expression = newExpression;
                                querySourcefields.Add(querySourceField);
                            }
                        }
                    }
                }

                //Update ReportPartDefinition
                using (List<ReportPartDefinition>.Enumerator itr = reportPartDefs.GetEnumerator())
                {
                    while (itr.MoveNext())
                    {
                        ReportPartDefinition reportPartDefinition = itr.Current;

                        ReportPartContent reportPartContent =
                            reportPartDefinition.ReportPartContent;

                        if (reportPartContent != null)
                        {
                            // Row layout, column layout and analytic parts are skipped. Every
                            // other part has its elements' total expressions rewritten.
                            if (!(reportPartContent.Type.Equals(
                                ReportPartContentType.ReportRowLayoutPart) ||
                                reportPartContent.Type.Equals(ReportPartContentType.ReportColumnLayoutPart) ||
                                reportPartContent.Type.Equals(ReportPartContentType.ReportAnalyticPart)))
                            {
                                bool hasItemChanged = false;

                                List<Element> elements;
                                elements = reportPartContent.GetAllElements();

                                using (List<Element>.Enumerator ite = elements.GetEnumerator())
                                {
                                    while (ite.MoveNext())
                                    {
                                        Element element = ite.Current;

                                        // Subtotal and grand-total expressions are each rewritten
                                        // when not blank. Each is stored back through
                                        // SetFieldFunctionExpression only if its text changed, and
                                        // that marks the part as changed.
                                        string newExpression = element.Field.SubTotalExpression;

                                        if (!string.IsNullOrWhiteSpace(newExpression))
                                        {
                                            newExpression =
                                            ExpressionParser.ReplaceConnectionName(
                                                newExpression, model.OriginalName, model.Name);

                                            if (!string.Equals(element.Field.SubTotalExpression, newExpression))
                                            {
                                                element.SetFieldFunctionExpression("SubTotalExpression", newExpression);

                                                hasItemChanged = true;
                                            }
                                        }

                                        newExpression = element.Field.GrandTotalExpression;

                                        if (!string.IsNullOrWhiteSpace(newExpression))
                                        {
                                            newExpression =
                                            ExpressionParser.ReplaceConnectionName(
                                                newExpression, model.OriginalName, model.Name);

                                            if (!string.Equals(element.Field.GrandTotalExpression, newExpression))
                                            {
                                                element.SetFieldFunctionExpression("GrandTotalExpression", newExpression);

                                                hasItemChanged = true;
                                            }
                                        }
                                    }
                                }

                                // Form parts also carry HTML that can contain the connection name.
                                // Non-empty HTML is rewritten the same way and saved only when it
                                // changed.
                                if (reportPartContent as ReportPartForm != null)
                                {
                                    ReportPartForm reportPartForm = reportPartContent as ReportPartForm;

                                    if (reportPartForm.HtmlContent.Length > default(int))
                                    {
                                        string newHtmlContent =
                                            ExpressionParser.ReplaceConnectionName(
                                                reportPartForm.HtmlContent, model.OriginalName, model.Name);

                                        if (!string.Equals(reportPartForm.HtmlContent, newHtmlContent))
                                        {
                                            hasItemChanged = true;

                                            reportPartForm.HtmlContent = newHtmlContent;
                                        }
                                    }


                                }

                                // Only changed parts are queued for saving.
                                if (hasItemChanged)
                                {
                                    reportPartDefinition.ReportPartContent = reportPartContent;

                                    reportPartDefinitions.Add(reportPartDefinition);
                                }
                            }
                        }
                    }
                }
            }

            // Gathers the ids of the changed parts plus the report ids of the changed fields,
            // without duplicates. Those ids go to DeleteTemporaryDataById after the part contents
            // and calculated fields have been saved.
            List<Guid> singlePartsUpdated = reportPartDefinitions.Select(e => e.Id).ToList();
            singlePartsUpdated.AddRange(querySourcefields.Where(e => e.ReportId.HasValue).Select(e => e.ReportId.Value));
            singlePartsUpdated = singlePartsUpdated.Distinct().ToList();
            UpdateReportPartDefinitionContents(reportPartDefinitions);
            UpdateCalculatedFields(querySourcefields);
            DeleteTemporaryDataById(singlePartsUpdated);
        }
    }
}
