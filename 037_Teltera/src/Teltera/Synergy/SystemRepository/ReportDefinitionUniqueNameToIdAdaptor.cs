/*
 * Rewrites a report definition so that its references to query sources and fields, given as unique
 * names, carry ids instead. Convert runs a fixed sequence of steps over the base-class report:
 * calculated fields, data sources, relationships, filters, report parts and their HTML, using
 * fields, and sub-report parameters. Each name is resolved by GetQuerySourceIdByUniqueName or
 * GetQuerySourceFieldIdByUniqueName. These first check the shared idAndUniqueNameMap cache, then
 * parse the name with a regex whose indices point into report.ReportParams. ReportParams must
 * therefore be loaded, as LoadReportParamFullInfo does, before names are resolved. Sub-reports get
 * their own adaptor, and processedSubReports is shared so a report already seen is not loaded
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using HtmlAgilityPack;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Utility;

namespace Teltera.Synergy.SystemRepository
{
    /// <summary>
    /// Resolves names against the report, connections and lookup maps held by ReportAdaptorBase,
    /// and changes the report in place.
    /// </summary>
    public class ReportDefinitionUniqueNameToIdAdaptor : ReportAdaptorBase
    {
        /// <summary>
        /// Gives no processed list of its own; ConvertSubreports creates one if it is null.
        /// </summary>
        public ReportDefinitionUniqueNameToIdAdaptor(ReportDefinition report, MelsaLor.SystemRepository.ISystemRepository repository, List<ReportDefinition> processedSubReports)
            : base(report, repository, processedSubReports)
        {

        }

        /// <summary>
        /// Convert unique names to ids
        /// </summary>
        /// <param name="getReportConnectionParamsByTenant">Function to get report connection param</param>
        /// <returns></returns>
        public override ReportDefinition Convert(Func<Guid, List<ReportConnectionParam>> getReportConnectionParamsByTenant = null)
        {
            // The steps change the shared report one after another. ConvertRelationshipInfos fills
            // report.ReportRelationship, which alias lookups in GetQuerySource read. So the
            // filter, report part, using field and sub-report steps that follow it can see the
            // relationships; the calculated field step runs before it.
            ConvertCalculatedField(report);
            ConvertDataSourceConnections(report, connections);
            ConvertRelationshipInfos(report, connections);
            ConvertFilterFields(report, connections);
            ConvertReportPart(report);
            ConvertUsingFields(report, connections);
            ConvertSubreports(report, getReportConnectionParamsByTenant);

            //Use id in expression of aggregated expression instead of unique name
            ConvertFieldInAggregatedExpressionToUniqueName(report);

            // Returns the same instance it was given, not a copy.
            return report;
        }

        /// <summary>
        /// Fills each report's ReportParams from its Params JSON and attaches display names to
        /// every category. It collects all category and connection ids from every report first, so
        /// names are fetched with a single repository call.
        /// </summary>
        public static void LoadReportParamFullInfo(List<ReportDefinition> reports, MelsaLor.SystemRepository.ISystemRepository repository)
        {
            // An empty list returns at once, so the repository is not called with no ids.
            if (!reports.Any()) return;

            var paramIds = new List<Guid>();
            foreach(var report in reports)
            {
                // A null Params string becomes an empty list, not a null ReportParams.
                report.ReportParams = JsonConvert.DeserializeObject<List<ReportConnectionParam>>(report.Params ?? "[]");
                // Each category adds two ids, its own and its connection's. The same connection id
                // can be added several times when several categories share it.
                report.ReportParams.ForEach(c => c.Categories.ForEach(cat => paramIds.AddRange(new[] { cat.Id, cat.ConnectionId })));
            }

            // ToDictionary throws if the repository returns the same id twice.
            var nameMap = repository.GetConnectionOrCategoryNamesByIds(paramIds).ToDictionary(d => d.Id, d => d.Name);
            foreach(var report in reports)
            {
                report.ReportParams.ForEach(connection => connection.Categories.ForEach(cat =>
                {
                    // The indexer throws KeyNotFoundException when the repository returned no name
                    // for a category or connection id.
                    cat.Name = nameMap[cat.Id];
                    cat.ConnectionName = nameMap[cat.ConnectionId];
                }));
            }

        }

        /// <summary>
        /// Get html attribute by key
        /// </summary>
        /// <param name="key"></param>
        /// <param name="root"></param>
        /// <returns></returns>
        public static HtmlAttribute GetHtmlAttributeByKey(string key, HtmlNode root)
        {
            // Searches only the direct children of root, not deeper descendants. It returns the
            // fieldunique attribute of the first child whose fieldkey attribute equals key, or
            // null when there is no such child or it has no fieldunique attribute.
            var fieldElement = root.ChildNodes.FirstOrDefault(c => c.Attributes.FirstOrDefault(d => d.Name == "fieldkey" && d.Value == key) != null);
            if (fieldElement == null) return null;
            return fieldElement.Attributes.FirstOrDefault(c => c.Name == "fieldunique");
        }

        /// <summary>
        /// Get list report datasource id from report param
        /// </summary>
        /// <returns>List id from report datasource</returns>
        protected override List<Guid> GetReportDataSourceIds()
        {
            // Query source lookup needs the full ReportParams, so the params are deserialized and
            // named first.
            LoadReportParamFullInfo(new List<ReportDefinition> { report }, repository);

            var querySources = repository.GetReportQuerySources(report.ReportParams);
            return querySources.Select(c => c.Id).ToList();
        }

        private void ConvertCalculatedField(ReportDefinition report)
        {
            // Gets the field infos of calculated-field type that the repository uses to rewrite
            // each formula.
            var fields = GetDetailFieldsInExpression(report, ExpressionFieldType.CalculatedField);
            // The flag goes through each conversion by ref and is written back once at the end, so
            // any step that clears it leaves it cleared.
            var oldAllowToSave = report.AllowToSave;
            // Shared across all calculated fields; the repository call may add to it.
            var usingFieldIds = new List<Guid>();
            foreach (var calculatedField in report.CalculatedFields)
            {
                var f = calculatedField;
                if (f.ExpressionFields != null)
                {
                    foreach (var detailField in f.ExpressionFields)
                    {
                        // The detail field gets its ids before its formula is rewritten, so that
                        // step sees a resolved field.
                        ConvertUniqueNameInReportField(detailField);
                        ConvertFieldExpressionCustomFormat(f, detailField, fields, ref oldAllowToSave, usingFieldIds);
                    }
                    // Re-serialized after conversion, so the stored JSON holds the ids just
                    // assigned.
                    f.ExtendedProperties = JsonConvert.SerializeObject(f.ExpressionFields);
                }
                // Runs for every calculated field, including those with no ExpressionFields.
                f.Expression = report.ConvertFieldExpressionUniqueName(f.Expression, expressionReplacer);
            }

            report.AllowToSave = oldAllowToSave;
        }

        private void ConvertDataSourceConnections(ReportDefinition report, List<Connection> connections)
        {
            foreach (var item in report.ReportDataSource)
            {
                // An item with no unique name keeps whatever QuerySourceId it already had.
                if (!string.IsNullOrEmpty(item.QuerySourceUniqueName))
                {
                    item.QuerySourceId = GetQuerySourceIdByUniqueName(report, connections, item.QuerySourceUniqueName);
                }
            }
        }

        private void ConvertRelationshipInfos(ReportDefinition report, List<Connection> connections)
        {
            // A report without relationship JSON keeps its existing ReportRelationship unchanged.
            if (string.IsNullOrEmpty(report.Relationships))
            {
                return;
            }

            report.ReportRelationship = JsonConvert.DeserializeObject<List<Relationship>>(report.Relationships);
            foreach (var relation in report.ReportRelationship)
            {
                // Query source ids are set unconditionally, so an empty or unresolved name yields
                // Guid.Empty. Field ids below are set only when a name is present.
                relation.JoinQuerySourceId = GetQuerySourceIdByUniqueName(report, connections, relation.JoinQuerySourceUniqueName);
                relation.ForeignQuerySourceId = GetQuerySourceIdByUniqueName(report, connections, relation.ForgeinQuerySourceUniqueName);
                // Aliases are cleared so they do not persist alongside the ids.
                relation.SelectedForeignAlias = string.Empty;
                if (!string.IsNullOrEmpty(relation.JoinFieldUniqueName))
                {
                    relation.JoinFieldId = GetQuerySourceFieldIdByUniqueName(report, connections, relation.JoinFieldUniqueName);
                }
                if (!string.IsNullOrEmpty(relation.ForgeinFieldUniqueName))
                {
                    relation.ForeignFieldId = GetQuerySourceFieldIdByUniqueName(report, connections, relation.ForgeinFieldUniqueName);
                }

                // Each key join is resolved by the same rules as its parent relationship.
                foreach (var j in relation.RelationshipKeyJoins)
                {
                    j.JoinQuerySourceId = GetQuerySourceIdByUniqueName(report, connections, j.JoinQuerySourceUniqueName);
                    j.ForeignQuerySourceId = GetQuerySourceIdByUniqueName(report, connections, j.ForgeinQuerySourceUniqueName);
                    j.SelectedJoinSourceAlias = string.Empty;
                    j.SelectedForeignSourceAlias = string.Empty;

                    if (!string.IsNullOrEmpty(j.JoinFieldUniqueName))
                    {
                        j.JoinFieldId = GetQuerySourceFieldIdByUniqueName(report, connections, j.JoinFieldUniqueName);
                    }

                    if (!string.IsNullOrEmpty(j.ForgeinFieldUniqueName))
                    {
                        j.ForeignFieldId = GetQuerySourceFieldIdByUniqueName(report, connections, j.ForgeinFieldUniqueName);
                    }
                }
            }
        }

        private void ConvertFilterFields(ReportDefinition report, List<Connection> connections)
        {
            // A filter with no fields leaves the report untouched. FilterFields itself is not
            // null-checked.
            if (report.ReportFilter == null || !report.ReportFilter.FilterFields.Any()) return;

            foreach (var filter in report.ReportFilter.FilterFields)
            {
                //Get connection and query sources
                if (!string.IsNullOrEmpty(filter.QuerySourceUniqueName))
                {
                    filter.QuerySourceId = GetQuerySourceIdByUniqueName(report, connections, filter.QuerySourceUniqueName);
                    if (!string.IsNullOrEmpty(filter.QuerySourceFieldName))
                    {
                        // Matches by field name within the query source just resolved, using the
                        // base-class fields map. When nothing matches, FirstOrDefault yields a
                        // default pair whose Key is Guid.Empty.
                        var qsFieldId = fields.Where(c => c.Value.FieldName == filter.QuerySourceFieldName && c.Value.QuerySourceId == filter.QuerySourceId).Select(c => c.Key).FirstOrDefault();
                        // Keeps the existing field id when the filter's query source has no field
                        // with this name, rather than overwriting it with Guid.Empty.
                        filter.QuerySourceFieldId = qsFieldId == Guid.Empty ? filter.QuerySourceFieldId : qsFieldId;
                    }
                }

                // Every filter gets its value rewritten, even one without a query source unique
                // name.
                filter.Value = GetFilterFieldValue(report, connections, filter);
            }
        }

        /// <summary>
        /// Only field-comparison operators with a non-blank value and a comparison field name are
        /// changed. All other filters return their Value unchanged.
        /// </summary>
        private string GetFilterFieldValue(ReportDefinition report, List<Connection> connections, ReportFilterField field)
        {
            var retVal = field.Value;

            if (!string.IsNullOrWhiteSpace(field.Value) && FilterFieldOperator.IsFieldComparisonGroup(field.OperatorId)
                && !string.IsNullOrWhiteSpace(field.ComparisonFieldUniqueName))
            {
                //comparison field, replace unique name with guid
                var comparisonFieldId = GetQuerySourceFieldIdByUniqueName(report, connections, field.ComparisonFieldUniqueName);

                // The value is a list split on either separator, and its first token is the
                // compared field's expression. For example, with Value "A\x01B", the first token
                // "A" is replaced by the id, giving "<id>\x01B".
                var filterValueArray = field.Value.Split(new[] { "\x01", "!~!~!" }, StringSplitOptions.RemoveEmptyEntries);
                var fieldExpression = filterValueArray.First();

                if (!Guid.Empty.Equals(comparisonFieldId))
                {
                    // String.Replace swaps every occurrence of the expression text in the value,
                    // not only the first token.
                    retVal = field.Value.Replace(fieldExpression, comparisonFieldId.ToString());
                }
            }

            return retVal;
        }

        private void ConvertReportPart(ReportDefinition report)
        {
            if (report.ReportPart == null) return;
            // False is passed so that GetAllFields also processes fields inside special tags.
            const bool ignoreConvertSpecialTag = false;
            foreach (var item in report.ReportPart)
            {
                if (item.ReportPartContent == null) continue;
                var allFields = item.ReportPartContent.GetAllFields(ignoreConvertSpecialTag);
                // These are the part's own fields; their names are resolved the same way as
                // calculated-field detail fields.
                foreach (var field in allFields)
                {
                    ConvertUniqueNameInReportField(field);
                }

                //part html
                if (!string.IsNullOrEmpty(item.ReportPartContent.GetHtmlContent()))
                {
                    // Loaded per part, and only when the part has HTML, to get the field infos of
                    // report-part HTML type.
                    var fields = GetDetailFieldsInExpression(report, ExpressionFieldType.ReportPartHTML);
                    var usingFieldIds = new List<Guid>();
                    var oldAllowToSave = report.AllowToSave;

                    // AllowToSave is copied into a local and written back after the conversion,
                    // the same as for calculated fields.
                    ConvertContentInReportPartHtml(item, fields, ref oldAllowToSave, usingFieldIds);
                    report.AllowToSave = oldAllowToSave;
                }
            }
        }

        private void ConvertContentInReportPartHtml(ReportPartDefinition reportPart, List<QuerySourceFieldInfo> fields, ref bool allowToSave, List<Guid> usingFieldIds = null)
        {
            if (reportPart.ReportPartContent == null || string.IsNullOrEmpty(reportPart.ReportPartContent.GetHtmlContent())) return;

            // The div attributes are rewritten to ids first. Formula conversion then runs on the
            // resulting HTML, which is stored back into the part.
            var html = GetContentOfReportPartHTML(reportPart);
            html = ConvertContent(html, fields, ref allowToSave, usingFieldIds);
            reportPart.ReportPartContent.SetHtmlContent(html);
        }

        private string GetContentOfReportPartHTML(ReportPartDefinition reportPart)
        {
            var content = reportPart.ReportPartContent.GetHtmlContent();
            var doc = GetDocumentNode(content);

            // Looks at every div in the part, at any depth.
            var divElementInParts = doc.Descendants("div");
            foreach (var divElement in divElementInParts)
            {
                var classAttribute = divElement.Attributes.FirstOrDefault(c => StringExtension.IsNotNullAndEquals(c.Name, "class"));
                // Holds the fieldunique attribute of a direct child whose fieldkey attribute is
                // the literal "fieldkey". Its value is treated as a field unique name.
                var attribute = GetHtmlAttributeByKey("fieldkey", divElement);

                if (attribute != null)
                {
                    // If the name does not resolve, the attribute keeps its old text instead of
                    // becoming Guid.Empty.
                    attribute.Value = GetConvertedValueOrDefault(
                        () => GetQuerySourceFieldIdByUniqueName(report, connections, attribute.Value).ToString(),
                        () => attribute.Value);
                }

                var fieldUnique = GetHtmlAttributeByKey("fieldunique", divElement);
                Guid currentElementId;
                // This relies on the attribute above having just been converted: it proceeds only
                // when that value now parses as a Guid.
                if (fieldUnique != null && attribute != null && Guid.TryParse(attribute.Value, out currentElementId))
                {
                    if (fields.ContainsKey(currentElementId))
                    {
                        // Stores the owning query source id, taken from the base-class fields map,
                        // in the sibling attribute.
                        fieldUnique.Value = GetConvertedValueOrDefault(
                            () => fields[currentElementId].QuerySourceId.ToString(),
                            () => fieldUnique.Value);
                    }
                }

                if (classAttribute != null)
                {
                    // The whole class value is treated as one query source unique name. Unresolved
                    // values, such as ordinary CSS class lists, stay as they were.
                    classAttribute.Value = GetConvertedValueOrDefault(
                        () => GetQuerySourceIdByUniqueName(report, connections, classAttribute.Value).ToString(),
                        () => classAttribute.Value);
                }
            }
            // Returns the serialized document, so even unchanged HTML may come back normalized by
            // the parser.
            return doc.OuterHtml;
        }

        /// <summary>
        /// Both delegates are evaluated every time, the default first. The converted text wins
        /// unless it equals Guid.Empty's string form, which the lookups return when a name cannot
        /// be resolved.
        /// </summary>
        private string GetConvertedValueOrDefault(Func<string> getConvertedValue, Func<string> getDefaultValue)
        {
            var defaultValue = getDefaultValue();
            var convertedValue = getConvertedValue();
            if (StringExtension.IsNotNullAndEquals(convertedValue, Guid.Empty.ToString()))
            {
                return defaultValue;
            }

            return convertedValue;
        }

        private void ConvertUsingFields(ReportDefinition report, List<Connection> connections)
        {
            // Always reset, so a report without UsingFieldNames ends with an empty list rather
            // than stale ids.
            report.UsingFieldIds = new List<Guid>();

            if (!string.IsNullOrEmpty(report.UsingFieldNames))
            {
                var usingFieldUniqueNames = JsonConvert.DeserializeObject<List<string>>(report.UsingFieldNames);
                foreach (var item in usingFieldUniqueNames)
                {
                    // Unresolved names add Guid.Empty, so the id list keeps the same length and
                    // order as the name list.
                    var fieldId = GetQuerySourceFieldIdByUniqueName(report, connections, item);
                    report.UsingFieldIds.Add(fieldId);
                }
            }
        }

        /// <summary>
        /// Returns Guid.Empty for an empty name or a name that cannot be resolved.
        /// </summary>
        private Guid GetQuerySourceIdByUniqueName(ReportDefinition report, List<Connection> connections, string querySourceUniqueName)
        {
            if (string.IsNullOrEmpty(querySourceUniqueName)) return Guid.Empty;
            // A reverse lookup by linear scan of the id-to-name cache; earlier calls fill it with
            // resolved names.
            var dicId = idAndUniqueNameMap.Where(c => c.Value.Equals(querySourceUniqueName)).Select(c => c.Key).FirstOrDefault();
            if (!Guid.Empty.Equals(dicId)) return dicId;

            var uniqueNameFormat = ReportAdaptorBase.QuerySourceMatching.Match(querySourceUniqueName);
            // All three groups must match. Otherwise the name is not in the indexed format and
            // resolves to Guid.Empty.
            if (uniqueNameFormat.Groups["RPIndex"].Success && uniqueNameFormat.Groups["categoryIndex"].Success && uniqueNameFormat.Groups["qsName"].Success)
            {
                // For example, RPIndex 0 and categoryIndex 1 select ReportParams[0].Id as the
                // connection and ReportParams[0].Categories[1].Id as the category. An index past
                // the end of either list throws ArgumentOutOfRangeException.
                var rpIndex = int.Parse(uniqueNameFormat.Groups["RPIndex"].Value);
                var categoryIndex = int.Parse(uniqueNameFormat.Groups["categoryIndex"].Value);
                var querySourceName = uniqueNameFormat.Groups["qsName"].Value;

                var connectionId = report.ReportParams[rpIndex].Id;
                var categoryId = report.ReportParams[rpIndex].Categories[categoryIndex].Id;
                var querySource = GetQuerySource(connections, connectionId, categoryId, querySourceName);

                if (querySource != null)
                {
                    // Caches the full unique name, so a later call with the same name returns at
                    // the cache check above.
                    idAndUniqueNameMap[querySource.Id] = querySourceUniqueName;
                    return querySource.Id;
                }
            }

            return Guid.Empty;
        }

        /// <summary>
        /// Only the post group is required. Missing index groups become -1 and a missing query
        /// source name becomes empty, which leads to a search among fields with no query source.
        /// </summary>
        private Guid GetQuerySourceFieldIdByUniqueName(ReportDefinition report, List<Connection> connections, string querySourceFieldName)
        {
            if (string.IsNullOrEmpty(querySourceFieldName)) return Guid.Empty;
            var dicId = idAndUniqueNameMap.Where(c => c.Value.Equals(querySourceFieldName)).Select(c => c.Key).FirstOrDefault();
            if (!Guid.Empty.Equals(dicId)) return dicId;

            var fieldNameFormat = querySourceFieldMatching.Match(querySourceFieldName);
            if (fieldNameFormat.Groups["post"].Success)
            {
                var rpIndex = fieldNameFormat.Groups["RPIndex"].Success ? int.Parse(fieldNameFormat.Groups["RPIndex"].Value) : -1;
                var categoryIndex = fieldNameFormat.Groups["categoryIndex"].Success ? int.Parse(fieldNameFormat.Groups["categoryIndex"].Value) : -1;
                var qsName = fieldNameFormat.Groups["qsName"].Success ? fieldNameFormat.Groups["qsName"].Value : string.Empty;
                var qsfName = fieldNameFormat.Groups["post"].Value;

                var connectionId = rpIndex >= 0 ? report.ReportParams[rpIndex].Id : Guid.Empty;
                // The category index is applied through rpIndex, so a name carrying a category
                // index also needs a report param index.
                var categoryId = categoryIndex >= 0 ? report.ReportParams[rpIndex].Categories[categoryIndex].Id : Guid.Empty;
                var querySourceField = GetQuerySourceFieldByIndexAndUniqueName(connections, querySources, connectionId, categoryId, qsName, qsfName);
                if (querySourceField != null)
                {
                    // Only the field part, qsfName, is cached under the field id, not the full
                    // unique name passed in.
                    idAndUniqueNameMap[querySourceField.Id] = qsfName;
                    return querySourceField.Id;
                }
            }

            return Guid.Empty;
        }

        /// <summary>
        /// First throws InvalidOperationException when the connection is not in the list, or the
        /// category is not among the connection's query source categories.
        /// </summary>
        private QuerySource GetQuerySource(List<Connection> connections, Guid connId, Guid categoryId, string qsName)
        {
            Connection connection = connections.First(c => c.Id == connId);

            QuerySourceCategory category = connection.DBSource.QuerySources.First(c => c.Id == categoryId);

            // The name is first treated as a table or view name in the category.
            QuerySource retVal = category.QuerySources.FirstOrDefault(q => q.TableViewName == qsName);

            if (retVal == null)
            {
                //alias, find relationship
                var relation = report.ReportRelationship.FirstOrDefault(r => r.Alias == qsName);
                if (relation != null)
                {
                    //find query source
                    retVal = category.QuerySources.FirstOrDefault(q => q.TableViewName == relation.TableViewName);

                    if (retVal == null)
                    {
                        var querySourceInfo = ExpressionParser.ParseField(relation.JoinFieldUniqueName);
                        retVal = category.QuerySources.FirstOrDefault(c => c.TableViewName == querySourceInfo.QuerySourceName);
                    }
                }
            }

            return retVal;
        }

        private QuerySourceField GetQuerySourceFieldByIndexAndUniqueName(List<Connection> connections, List<QuerySource> qsList, Guid connectionId, Guid categoryId, string qsName, string qsfName)
        {
            var fieldName = qsfName;
            QuerySource querySource = null;

            if (!string.IsNullOrEmpty(qsName))
            {
                querySource = GetQuerySource(connections, connectionId, categoryId, qsName);
            }

            // Searches the base-class fields map by plain field name.
            var fieldsByName = fields.Where(c => c.Value.FieldName == fieldName);
            // A resolved query source restricts the match to its fields. When qsName is empty or
            // does not resolve, only fields whose QuerySourceId is Guid.Empty qualify.
            var retVal = querySource != null
                ? fieldsByName.FirstOrDefault(c => c.Value.QuerySourceId == querySource.Id)
                : fieldsByName.FirstOrDefault(c => c.Value.QuerySourceId == Guid.Empty);

            // A default pair from FirstOrDefault has Key Guid.Empty, which marks no match.
            if (retVal.Key.Equals(Guid.Empty))
            {
                return null;
            }

            return retVal.Value;
        }

        private void ConvertUniqueNameInReportField(ReportField field)
        {
            // FieldId is always overwritten, with Guid.Empty when the name is empty or unresolved.
            // QuerySourceId is changed only when a name is present.
            field.FieldId = GetQuerySourceFieldIdByUniqueName(report, connections, field.FieldUniqueName);
            if (!string.IsNullOrEmpty(field.QuerySourceUniqueName))
            {
                field.QuerySourceId = GetQuerySourceIdByUniqueName(report, connections, field.QuerySourceUniqueName);
            }
        }

        /// <summary>
        /// Resolves the parameters that report-part elements pass to their selected sub-reports,
        /// using each sub-report's own names and connections.
        /// </summary>
        private void ConvertSubreports(ReportDefinition report, Func<Guid, List<ReportConnectionParam>> getReportConnectionParamsByTenant = null)
        {
            // The two local maps reuse a loaded sub-report and its adaptor when several elements
            // point to the same report id.
            var reports = new Dictionary<Guid, ReportDefinition>();

            var reportUniqueNameToIdAdaptors = new Dictionary<Guid, ReportDefinitionUniqueNameToIdAdaptor>();

            processedSubReports = processedSubReports ?? new List<ReportDefinition>();
            // The current report is added before any lookup, so a sub-report that refers back to
            // it finds it in the list instead of reloading it.
            processedSubReports.Add(report);
            if (report.ReportPart == null) return;

            foreach (var item in report.ReportPart)
            {
                var rpContent = item.ReportPartContent;
                if (rpContent == null) continue;
                var elements = rpContent.GetAllElements();

                foreach (var element in elements)
                {
                    var json = element.GetPropertyValueByPath("data");

                    var selectedMenu = (JArray)json.selectedSubMenu;
                    var selectedReport = selectedMenu == null ? null : selectedMenu.ToList<object>();

                    // Elements with no selected sub-menu items or no ReportId are skipped, as are
                    // elements pointing at the report being converted.
                    if (selectedReport == null || selectedReport.Count == 0 || json.ReportId == null || json.ReportId == report.Id) continue;

                    ReportDefinition selectedReportDef = null;
                    ReportDefinitionUniqueNameToIdAdaptor reportUniqueNameToIdAdaptor = null;

                    Guid reportId = json.ReportId;

                    if (reports.ContainsKey(reportId))
                    {
                        selectedReportDef = reports[reportId];
                    }
                    else
                    {
                        selectedReportDef = processedSubReports.FirstOrDefault(r => r.Id == reportId);

                        if (selectedReportDef == null)
                        {
                            // Loads through the base class with the shared list, so reports
                            // already processed are found instead of fetched again.
                            selectedReportDef = GetReport(reportId, getReportConnectionParamsByTenant, processedSubReports);
                            // Only a loaded report is added to the shared list.
                            if (selectedReportDef != null) processedSubReports.Add(selectedReportDef);
                        }

                        // Reports that fail to load, or have an empty id, are skipped and not
                        // cached in the local map.
                        if (selectedReportDef == null || selectedReportDef.Id.Equals(Guid.Empty)) continue;
                        reports[reportId] = selectedReportDef;
                    }

                    if (reportUniqueNameToIdAdaptors.ContainsKey(reportId))
                    {
                        reportUniqueNameToIdAdaptor = reportUniqueNameToIdAdaptors[reportId];
                    }
                    else
                    {
                        // The sub-adaptor gets a null processed list and is used here only for its
                        // name lookups on the sub-report.
                        reportUniqueNameToIdAdaptor = new ReportDefinitionUniqueNameToIdAdaptor(selectedReportDef, repository, null);
                        reportUniqueNameToIdAdaptors[reportId] = reportUniqueNameToIdAdaptor;
                    }

                    //convert dependent report param
                    foreach (var selectedReportItem in selectedReport)
                    {
                        var dependenceReportId = (Guid?)((dynamic)selectedReportItem).DependenceReportId;
                        var expression = (string)((dynamic)selectedReportItem).Expression;
                        // Matches two dot-separated integers only. For example, "2.5" matches,
                        // while "2.5.1" and "Orders.Id" do not.
                        var isRelationshipValue = Regex.IsMatch(expression, @"^\d+\.\d+$");

                        // Items without a dependence report id resolve their expression as a field
                        // of the sub-report. Only relationship-style values also have Expression
                        // rewritten.
                        if (dependenceReportId == null)
                        {
                            if (isRelationshipValue)
                            {
                                ((dynamic)selectedReportItem).ExpressionQuerySourceId = reportUniqueNameToIdAdaptor.GetQuerySourceFieldIdByUniqueName(selectedReportDef, reportUniqueNameToIdAdaptor.connections, expression);
                                ((dynamic)selectedReportItem).Expression = selectedReportDef.ConvertFieldExpressionUniqueName(expression, reportUniqueNameToIdAdaptor.expressionReplacer);
                            }
                            else
                            {
                                ((dynamic)selectedReportItem).ExpressionQuerySourceId = reportUniqueNameToIdAdaptor.GetQuerySourceFieldIdByUniqueName(selectedReportDef, reportUniqueNameToIdAdaptor.connections, expression);
                            }
                        }
                        else
                        {
                            // With a dependence report, the expression's query source name is
                            // treated as a relationship alias in the sub-report. The name is
                            // rebuilt from that relationship's join query source and the server
                            // field.
                            var expressionInfo = ExpressionParser.ParseField(expression);
                            string querySourceName = expressionInfo.QuerySourceName;
                            string serverField = expressionInfo.ServerField;
                            var dependenceRelation = selectedReportDef.ReportRelationship.FirstOrDefault(c => c.Alias == querySourceName);

                            // When no relationship has that alias, the item is left unchanged.
                            if (dependenceRelation != null)
                            {
                                ((dynamic)selectedReportItem).ExpressionQuerySourceId = reportUniqueNameToIdAdaptor.GetQuerySourceFieldIdByUniqueName(selectedReportDef, reportUniqueNameToIdAdaptor.connections, string.Format("[{0}.{1}]", dependenceRelation.JoinQuerySourceUniqueName, serverField));
                            }
                        }
                    }
                }
                // Assigns the content object read at the start of the loop back to the part.
                item.ReportPartContent = rpContent;
            }
        }

        /// <summary>
        /// Rewrites the calculated field's expression once for each field info whose computed
        /// column source equals the detail field's unique name. No match leaves the expression
        /// unchanged.
        /// </summary>
        private void ConvertFieldExpressionCustomFormat(QuerySourceField field, ReportField detailField, List<QuerySourceFieldInfo> fields, ref bool allowToSave, List<Guid> usingFieldIds = null)
        {
            var detailFieldInstance = detailField;

            var listFields = fields.Where(c => c.ComputedColumn.ColumnSource == detailFieldInstance.FieldUniqueName);

            foreach (var currentField in listFields)
            {
                // The expression is fed back in each time, so each rewrite builds on the previous
                // one.
                field.Expression = repository.ConvertFieldInExpressionToUniqueNameFormat(
                                    field.Expression, detailField.FieldUniqueName, currentField,
                                    ref allowToSave, false, true, usingFieldIds);
            }
        }

        /// <summary>
        /// Special form tags are masked before formula conversion and restored afterwards. Old
        /// report special tags are then replaced with no matching restore.
        /// </summary>
        private string ConvertContent(string html, List<QuerySourceFieldInfo> fields, ref bool allowToSave, List<Guid> usingFieldIds = null)
        {
            ReplaceFormSpecialTag(ref html, FormSpecialTag.FormSpecialTags);
            html = ReplaceFormulaFieldHavingUniqueNameFormatInReportPartContent(html, fields, ref allowToSave, usingFieldIds);
            RestoreFormSpecialTag(ref html, FormSpecialTag.FormSpecialTags);

            ReplaceFormSpecialTag(ref html, FormSpecialTag.OldReportSpecialTags);

            return html;
        }

        private string ReplaceFormulaFieldHavingUniqueNameFormatInReportPartContent(string content, List<QuerySourceFieldInfo> fields, ref bool allowToSave, List<Guid> usingFieldIds = null)
        {
            // The pattern comes from the base class. Group 1 must be a Guid and group 2 a unique
            // name, or Guid.Parse throws FormatException.
            var pattern = GetFieldPatternInHTML();

            // Matches are taken from the original content once, even though content is rewritten
            // inside the loop.
            var mathes = Regex.Matches(content, pattern);

            foreach (Match match in mathes)
            {
                var currentElementId = Guid.Parse(match.Groups[1].Value);
                var uniqueName = match.Groups[2].Value;

                // Every field info with the element's field id rewrites the content, so a field id
                // with no info leaves its match untouched.
                var currentValues = fields.Where(c => c.FieldId == currentElementId);

                foreach (var currentValue in currentValues)
                {
                    content = repository.ConvertFieldInExpressionToUniqueNameFormat(content, uniqueName, currentValue, ref allowToSave, false, true, usingFieldIds);
                }
            }

            return content;
        }
    }
}
