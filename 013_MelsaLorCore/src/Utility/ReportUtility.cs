/*
 * Static helpers that resolve report fields for extra filters, build date-formatted expression
 * trees for filter fields and values, and inspect or adjust report definitions. Filter handling
 * starts in GetExtraFilterField, which looks a key up among part fields and otherwise parses it
 * against a query-tree context from GetReportRelatedData. ProcessDateTimeFilterField and
 * PreProcessFilterValue then use IsDatetimeFormat to decide whether the filter value is rewritten.
 * Sub-report detection scans non-deleted parts for a report-text tag in their HTML or a sub-report
 * id on their elements. CopyId carries report, part and extra-filter ids from an existing
 * definition to a new one, and the workspace-mapping methods remap each report parameter's
 * connection to a destination tenant.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Globalization;

using HtmlAgilityPack;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using MelsaLor.Core;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.CopyManagement;
using MelsaLor.Framework.Utility;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Enums.FilterOperator;
using FilterOperator = MelsaLor.Framework.Enums.FilterOperator.FilterOperator;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Core.Factories;
using MelsaLor.Core.QueryEngine;
using MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities;
using MelsaLor.Core.CalculatedFields;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.SystemRepository;
using Teltera.Synergy.SystemRepository;
using Token = MelsaLor.Framework.Components.ExpressionEvaluations.Token;

namespace MelsaLor.Core.Utility
{
    /// <summary>
    /// All members are static; the only shared state is the regex below, which is built once and
    /// read by IsFieldUniqueNameFormat.
    /// </summary>
    public class ReportUtility
    {
        /// <summary>
        /// Matches square brackets holding zero to fifteen digits, a dot, then the shortest run of
        /// characters up to the next closing bracket, so "[3.Sales]" and even "[.Sales]" match;
        /// IsMatch is unanchored, so the pattern may sit anywhere inside the key.
        /// </summary>
        static Regex regex = new Regex(@"\[(\d{0,15})\.(.*?)\]");
        /// <summary>
        /// Resolves a filter key to a ReportField in two steps and returns null if neither finds
        /// it: first among the fields already on the part (or the report-level fields when the
        /// index is negative), then by parsing the key as a bracketed expression against a freshly
        /// loaded query-tree context.
        /// </summary>
        public static ReportField GetExtraFilterField(string fieldKey, ReportDefinition reportDefinition, int reportPartIndex, IExtensibilityFactory extensibility, GlobalSetting globalSetting)
        {
            var extraFilterKey = fieldKey;
            ReportField field = null;
            // The context starts null, so step 2 always loads it through GetReportRelatedData;
            // that load only happens when step 1 fails, which keeps the query-tree work away from
            // fields already on the part.
            var context = (QueryTreeBuilderContext)null;

            // step 1:
            var fields = GetAllReportFields(reportDefinition, reportPartIndex);
            // A key in the bracketed unique-name form is first converted by the report definition,
            // using an ExpressionReplacer built on an empty string; any other key is compared as
            // given.
            if (IsFieldUniqueNameFormat(extraFilterKey))
            {
                extraFilterKey = reportDefinition.ConvertFieldExpressionUniqueName(extraFilterKey, new ExpressionReplacer(String.Empty));
            }
            // The comparison uses the default Guid string form, which is lowercase with hyphens,
            // and plain ordinal string equality, so an uppercase or brace-wrapped key misses here
            // and falls through to step 2.
            field = fields.FirstOrDefault(f => f.FieldId.ToString() == extraFilterKey);

            // step 2:
            if (field == null)
            {
                // Passes true for ignoreHiddenFilter, so the context is built with hidden filters
                // ignored.
                context = context ?? GetReportRelatedData(reportDefinition, reportPartIndex, extensibility, globalSetting, true);
                field = FindFieldFromReportDefinition(context, reportDefinition, extraFilterKey);
            }
            return field;
        }

        /// <summary>
        /// Returns the GroupBy of the DataFormats entry whose Id equals the filter's DataFormat
        /// parsed as a Guid. An empty or null DataFormat, or one that is not a Guid, yields an
        /// empty string, while a valid Guid that matches no entry yields null, so callers see two
        /// different "no format" values.
        /// </summary>
        public static string GetDateTimeFormatFunction(FilterItem extraFilter)
        {
            var functionFormat = string.Empty;
            if (!string.IsNullOrEmpty(extraFilter.DataFormat))
            {
                // This random value never survives: TryParse overwrites the out variable whether
                // it succeeds or not.
                var dataFormatId = Guid.NewGuid();
                if (Guid.TryParse(extraFilter.DataFormat, out dataFormatId))
                {
                    var format = DataFormats.All.FirstOrDefault(df => df.Id == dataFormatId);
                    functionFormat = format == null ? null : format.GroupBy;
                }
            }
            return functionFormat;
        }

        /// <summary>
        /// Builds the field side of a date filter by wrapping the field in DATEFORMAT with
        /// functionFormat. When the filter value parses as a date, it also replaces the caller's
        /// filterValueExpression with the value wrapped in the same DATEFORMAT, so both sides are
        /// compared at the same granularity. Otherwise the caller's value expression is left as it
        /// was.
        /// </summary>
        public static Token ProcessDateTimeFilterField(
            ReportDefinition reportDefinition,
            QueryTreeBuilderContext context,
            ReportField field,
            FilterItem extraFilter,
            string functionFormat,
            ref CalculatedFieldExpressionEvaluation filterValueExpression)
        {
            var tree = (Token)null;
            // When the field has a QuerySourceId, the sources are narrowed to that source and the
            // source fields to entries whose Id equals the field's FieldId. When it does not, the
            // context dictionaries themselves are passed on unfiltered.
            var scopedQuerySources = !field.QuerySourceId.Equals(Guid.Empty)
                ? context.AllQuerySources
                    .Where(s => s.Value.Id.Equals(field.QuerySourceId))
                    .ToDictionary(k => k.Key, v => v.Value)
                : context.AllQuerySources;
            var scopedQuerySourceFields = !field.QuerySourceId.Equals(Guid.Empty)
                ? context.AllQuerySourceFields
                    .Where(s => s.Value.Id.Equals(field.FieldId))
                    .ToDictionary(k => k.Key, v => v.Value)
                : context.AllQuerySourceFields;
            // Null when the report has no relationship with this id, because of the
            // null-conditional access.
            var relation = reportDefinition.GetRelationshipById(field.RelationshipId)?.Alias;
            var expression = string.Empty;

            // calculate value as field
            var dateVal = DateTime.MinValue;
            // Only a value accepted by IsDatetimeFormatStringValue triggers the rewrite; any other
            // value keeps the expression the caller passed in.
            if (IsDatetimeFormat(extraFilter, out dateVal))
            {
                // The date is written without zero padding on month and day, so month 3, day 7 at
                // 14:05:00 becomes "yyyy-3-7 14:05:00" with the year in front, placed after the
                // unquoted format argument.
                filterValueExpression = new CalculatedFieldExpressionEvaluation(
                    scopedQuerySources,
                    scopedQuerySourceFields,
                    context.AllSourceAlias,
                    relation,
                    String.Format("DATEFORMAT({0}, '{1}')", functionFormat, dateVal.ToString("yyyy-M-d HH:mm:ss")),
                    context.SupportedFunctions);
            }

            // A calculated field has a stored expression. That expression is parsed on its own and
            // then hung under a DateFormatToken built by hand, with "Format" and "Value" subtrees,
            // instead of being pasted into DATEFORMAT text.
            if (IsCalculatedFilterField(context, field, out expression))
            {
                var fieldEvaluation = new CalculatedFieldExpressionEvaluation(
                    scopedQuerySources,
                    scopedQuerySourceFields,
                    context.AllSourceAlias,
                    relation,
                    expression,
                    context.SupportedFunctions
                );
                var function = new DateFormatToken();
                function.SubTrees["Format"] = new ValueToken(functionFormat);
                function.SubTrees["Value"] = fieldEvaluation.BuildTree();
                tree = function;
            }
            else
            {
                // A plain field is referenced by name in brackets inside the DATEFORMAT text, and
                // the whole string is parsed into the tree.
                var fieldEvaluation = new CalculatedFieldExpressionEvaluation(
                    scopedQuerySources,
                    scopedQuerySourceFields,
                    context.AllSourceAlias,
                    relation,
                    String.Format("DATEFORMAT({0}, [{1}])", functionFormat, field.FieldName),
                    context.SupportedFunctions
                );
                tree = fieldEvaluation.BuildTree();
            }
            return tree;
        }

        /// <summary>
        /// Uses the same scoping as ProcessDateTimeFilterField but builds no field tree. It only
        /// turns a date-parsable filter value into a single-quoted date literal in
        /// filterValueExpression, for example "'yyyy-M-d 00:00:00'" for an eight-digit yyyyMMdd
        /// value, and leaves the expression untouched otherwise.
        /// </summary>
        public static void PreProcessFilterValue(
            ReportDefinition reportDefinition,
            QueryTreeBuilderContext context,
            ReportField field,
            FilterItem extraFilter,
            ref CalculatedFieldExpressionEvaluation filterValueExpression)
        {
            var scopedQuerySources = !field.QuerySourceId.Equals(Guid.Empty)
                ? context.AllQuerySources
                    .Where(s => s.Value.Id.Equals(field.QuerySourceId))
                    .ToDictionary(k => k.Key, v => v.Value)
                : context.AllQuerySources;
            var scopedQuerySourceFields = !field.QuerySourceId.Equals(Guid.Empty)
                ? context.AllQuerySourceFields
                    .Where(s => s.Value.Id.Equals(field.FieldId))
                    .ToDictionary(k => k.Key, v => v.Value)
                : context.AllQuerySourceFields;
            var relation = reportDefinition.GetRelationshipById(field.RelationshipId)?.Alias;
            var expression = string.Empty;

            // calculate value as field
            var dateVal = DateTime.MinValue;
            if (IsDatetimeFormat(extraFilter, out dateVal))
            {
                filterValueExpression = new CalculatedFieldExpressionEvaluation(
                    scopedQuerySources,
                    scopedQuerySourceFields,
                    context.AllSourceAlias,
                    relation,
                    String.Format("'{0}'", dateVal.ToString("yyyy-M-d HH:mm:ss")),
                    context.SupportedFunctions);
            }
        }

        /// <summary>
        /// Checks the filter's raw Value string; the parsed date comes back through filterDate.
        /// </summary>
        public static bool IsDatetimeFormat(FilterItem extraFilter, out DateTime filterDate)
        {
            return IsDatetimeFormatStringValue(extraFilter.Value, out filterDate);
        }

        public static bool IsDatetimeFormatStringValue(string value, out DateTime filterDate)
        {
            // Tries five exact patterns with the invariant culture, in order, and the first
            // success short-circuits the rest. A fourteen-digit value matches the first pattern;
            // an eight-digit value matches only the fourth, giving midnight; the last needs a
            // 12-hour clock with AM or PM. A null or unmatched value returns false with filterDate
            // at DateTime.MinValue.
            return DateTime.TryParseExact(value, "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out filterDate) ||
                DateTime.TryParseExact(value, "yyyyMMdd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out filterDate) ||
                DateTime.TryParseExact(value, "yyyyMMdd HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out filterDate) ||
                DateTime.TryParseExact(value, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out filterDate) ||
                DateTime.TryParseExact(value, "MM/dd/yyyy hh:mm tt", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out filterDate);
        }

        /// <summary>
        /// A field counts as calculated when its AllQuerySourceFields entry, looked up by FieldId,
        /// has a non-empty Expression; that expression is returned through the out parameter. A
        /// missing entry is read through DictionaryUtil with a new QuerySourceField as the
        /// fallback.
        /// </summary>
        public static bool IsCalculatedFilterField(QueryTreeBuilderContext context, ReportField field, out string expression)
        {
            expression = DictionaryUtil.GetValueOrDefault(context.AllQuerySourceFields, field.FieldId, new QuerySourceField()).Expression;
            return string.IsNullOrEmpty(expression) == false;
        }

        public static bool IsFieldUniqueNameFormat(string fieldKey)
        {
            return regex.IsMatch(fieldKey);
        }

        /// <summary>
        /// Creates a QueryTreeBuilder when none is passed in. An injected builder is reconfigured
        /// in place, so it loses whatever global setting and extensibility it held. Both setters
        /// run before GetReportRelatedData, so the load uses these settings.
        /// </summary>
        public static QueryTreeBuilderContext GetReportRelatedData(ReportDefinition reportDefinition, int reportPartIndex, IExtensibilityFactory extensibility, GlobalSetting globalSetting, bool ignoreHiddenFilter = false, IQueryTreeBuilder queryTreeBuilder = null)
        {
            queryTreeBuilder = queryTreeBuilder == null ? new QueryTreeBuilder() : queryTreeBuilder;
            queryTreeBuilder.SetGlobalSetting(globalSetting);
            queryTreeBuilder.SetExtensibility(extensibility);
            return queryTreeBuilder.GetReportRelatedData(reportDefinition, reportPartIndex, ignoreHiddenFilter);
        }

        /// <summary>
        /// Wraps the key in brackets, parses it against every source in the context, and takes the
        /// first field the expression references, or returns null when there is none. A field that
        /// carries a SourceAlias gets its RelationshipId from the report relationship whose
        /// ForeignAlias equals that alias, using a case-sensitive comparison.
        /// </summary>
        public static ReportField FindFieldFromReportDefinition(QueryTreeBuilderContext context, ReportDefinition reportDefinition, string extraFilterKey)
        {
            var expression = new CalculatedFieldExpressionEvaluation(context.AllQuerySources, context.AllQuerySourceFields, context.AllSourceAlias, string.Empty, FieldUtil.WrapUpBracket(extraFilterKey), context.SupportedFunctions);
            var field = expression.GetAllReportFieldFromExpression().FirstOrDefault();
            if (field == null)
            {
                return null;
            }
            if (!String.IsNullOrEmpty(field.SourceAlias))
            {
                // DefaultIfEmpty supplies a blank Relationship only when the report has no
                // relationships at all; in that case the Id comes from that blank object.
                field.RelationshipId = reportDefinition.ReportRelationship
                    .DefaultIfEmpty(new Relationship()).FirstOrDefault(rel => string.Equals(rel.ForeignAlias, field.SourceAlias)).Id;
            }
            return field;
        }

        /// <summary>
        /// Concatenates the fields of every part in index order, keeping duplicates and deleted
        /// parts. A null or empty ReportPart list gives an empty list.
        /// </summary>
        public static List<ReportField> GetAllReportPartFields(ReportDefinition reportDefinition)
        {
            var allFields = new List<ReportField>();
            if (reportDefinition.ReportPart != null)
            {
                if (reportDefinition.ReportPart.Any())
                {
                    for (var reportPartIndex = 0; reportPartIndex < reportDefinition.ReportPart.Count; reportPartIndex++)
                    {
                        allFields.AddRange(ReportUtility.GetAllReportFields(reportDefinition, reportPartIndex));
                    }
                }
            }
            return allFields;
        }

        /// <summary>
        /// An index of zero or more reads that part's content fields, and null content or a null
        /// field list gives an empty list. A negative index, such as -1, reads the report-level
        /// ReportFields instead.
        /// </summary>
        public static List<ReportField> GetAllReportFields(ReportDefinition reportDefinition, int reportPartIndex)
        {
            var fields = new List<ReportField>();
            // Get fields of report part
            if (reportPartIndex >= 0)
            {
                var reportPartContentFields = reportDefinition.ReportPart[reportPartIndex].ReportPartContent?.GetAllFields();
                if (reportPartContentFields != null)
                {
                    if (reportPartContentFields.Any())
                    {
                        fields.AddRange(reportPartContentFields);
                    }
                }
            }
            // Otherwise get fields of main part
            else
            {
                fields.AddRange(reportDefinition.ReportFields);
            }
            return fields;
        }

        /// <summary>
        /// Returns true at the first non-deleted part whose HTML contains the report-text tag as a
        /// plain substring, or that has an element with a non-null value at the sub-report id path.
        /// The detection is the same as in GetSubReportIds.
        /// </summary>
        public static bool HasSubReport(ReportDefinition report)
        {
            foreach (var reportPart in report.ReportPart.Where(rp => rp.State != EntityState.Deleted))
            {
                var htmlContent = reportPart.ReportPartContent.GetHtmlContent();
                if (!string.IsNullOrEmpty(htmlContent))
                {
                    if (htmlContent.Contains(ReportHtml.ReportTextTag))
                    {
                        return true;
                    }
                }

                var elements = reportPart.ReportPartContent.GetAllElements().ToList();

                foreach (var element in elements)
                {
                    var propValue = element.GetPropertyValueByPath(ElementProperty.SubReportIdPath);

                    if (propValue != null)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Uses the same detection as HasSubReport but collects ids: tags found in the HTML are
        /// parsed for their id attribute, and element property values become Guids. Distinct drops
        /// repeated ids.
        /// </summary>
        public static List<Guid> GetSubReportIds(ReportDefinition report)
        {
            var subReportIds = new List<Guid>();
            foreach (var reportPart in report.ReportPart.Where(rp => rp.State != EntityState.Deleted))
            {
                var htmlContent = reportPart.ReportPartContent.GetHtmlContent();
                if (!string.IsNullOrEmpty(htmlContent))
                {
                    if (htmlContent.Contains(ReportHtml.ReportTextTag))
                    {
                        subReportIds.AddRange(GetEmbeddedReportIdInHtml(htmlContent));
                    }
                }

                var elements = reportPart.ReportPartContent.GetAllElements().ToList();

                foreach (var element in elements)
                {
                    var propValue = element.GetPropertyValueByPath(ElementProperty.SubReportIdPath);

                    if (propValue != null)
                    {
                        // This assignment converts the property value to a Guid.
                        Guid subReportId = propValue;
                        subReportIds.Add(subReportId);
                    }
                }
            }
            return subReportIds.Distinct().ToList();
        }

        /// <summary>
        /// Parses the HTML and visits every descendant carrying the report-text tag name. A tag
        /// without the id attribute falls back to the Guid.Empty string, which parses, so it adds
        /// Guid.Empty; attribute values that are not Guids are skipped.
        /// </summary>
        public static List<Guid> GetEmbeddedReportIdInHtml(string htmlContent)
        {
            var result = new List<Guid>();
            var doc = GetDocumentNode(htmlContent);
            var subReports = doc.Descendants(ReportHtml.ReportTextTag);
            var reportId = new Guid();
            foreach (var subReport in subReports)
            {
                var subReportId = subReport.GetAttributeValue(ReportHtml.ReportTextAttrId, Guid.Empty.ToString());
                if (Guid.TryParse(subReportId, out reportId))
                {
                    result.Add(reportId);
                }
            }
            return result;
        }

        /// <summary>
        /// Loads the markup into a new HtmlAgilityPack document and returns its root node, which
        /// callers search with Descendants.
        /// </summary>
        public static HtmlNode GetDocumentNode(string html)
        {
            var doc = new HtmlDocument();
            doc.LoadHtml(html);
            var doco = doc.DocumentNode;
            return doco;
        }

        /// <summary>
        /// Works on a dynamic object, so each member is resolved at run time and the object must
        /// accept these names. Inherit becomes an empty JArray and the other override members
        /// become null.
        /// </summary>
        public static void ResetSubReportSetting(dynamic subReportSetting)
        {
            // sub report setting
            subReportSetting.ClientOn = null;
            subReportSetting.Inherit = new JArray();
            subReportSetting.IsCustomMaster = null;
            subReportSetting.IsOverrideBlankPageTemplate = null;
            subReportSetting.ClientOn = null;
            subReportSetting.OverrideBlankPageTemplate = null;
            subReportSetting.OverrideHeader = null;
        }

        /// <summary>
        /// Copy ids (existed) for the comparison of report version.
        /// </summary>
        /// <param name="newReport"></param>
        /// <param name="existingReport"></param>
        public static void CopyId(ReportDefinition newReport, ReportDefinition existingReport, bool keepNewId = false)
        {
            // The report Id is taken from the existing report only when keepNewId is false and
            // both SourceIds are non-null and equal. Part Ids are then matched on SourceId, and
            // extra-filter Ids are copied position by position last.
            if (!keepNewId)
            {
                if (newReport.SourceId != null &&
                    existingReport.SourceId != null &&
                    newReport.SourceId.Equals(existingReport.SourceId))
                {
                    newReport.Id = existingReport.Id;
                }
            }
            if (newReport.ReportPart != null)
            {
                if (newReport.ReportPart.Any())
                {
                    if (existingReport.ReportPart != null)
                    {
                        if (existingReport.ReportPart.Any())
                        {
                            foreach (var reportPart in newReport.ReportPart)
                            {
                                if (reportPart.SourceId != null)
                                {
                                    // When several existing parts share a SourceId, the first one
                                    // wins; new parts without a SourceId keep their own Id.
                                    var existingReportPart = existingReport.ReportPart.FirstOrDefault(r => r.SourceId.Equals(reportPart.SourceId));
                                    if (existingReportPart != null)
                                    {
                                        reportPart.Id = existingReportPart.Id;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Filter Ids are copied only when both reports have the same number of filters and the
            // same Alias at each position in Position order. A single mismatch leaves every new
            // filter Id untouched.
            if (HasSameExtraFilter(newReport, existingReport))
            {
                ResetExtraFilterId(newReport, existingReport);
            }
        }

        /// <summary>
        /// Returns null when the report has no Params. Otherwise it loads full parameter info,
        /// keeps the mappings whose target connection belongs to the destination tenant, and builds
        /// one mapping entry per parameter. It then rewrites each parameter's ConnectionId,
        /// re-serializes Params to JSON and loads the info again, mutating reportSource in place.
        /// </summary>
        public static List<ReportConnectionParam> GetTenantReportParamByWorkspaceMapping(ReportDefinition reportSource, IExtensibilityFactory extensibility, List<Connection> sourceConnections, List<Connection> destinationConnections, List<WorkspaceMappingDetail> allWorkspaceMappingDetails, Guid destinationTenantId)
        {
            var systemRepository = extensibility.GetSystemRepository();
            var cacheProvider = extensibility.GetDefaultCacheProvider();

            if (string.IsNullOrEmpty(reportSource.Params))
            {
                return null;
            }
            ReportDefinitionUniqueNameToIdAdaptor.LoadReportParamFullInfo(new List<ReportDefinition>() { reportSource }, systemRepository);
            var workspaceMappingDetails = allWorkspaceMappingDetails
                .Where(row => row.ToConnection.TenantId == destinationTenantId).ToList();
            var newTenantConnectionIds = new List<WorkspaceMappingDetail>();
            GetReportNewTenantConnectionIds(reportSource, sourceConnections, workspaceMappingDetails, newTenantConnectionIds);
            VerifyConnection(destinationConnections, newTenantConnectionIds);
            // Throws when there are fewer entries than parameters or when any entry's IsMatch
            // returns false, so every parameter needs a matched mapping before any connection is
            // rewritten.
            if (newTenantConnectionIds.Count < reportSource.ReportParams.Count || newTenantConnectionIds.Any(r => r.IsMatch() == false))
            {
                throw new TelteraException("Cannot find any connection for the report.");
            }
            var connectionIdMapping = RetrieveNewConnectionIdMapping(newTenantConnectionIds);

            // A parameter whose old ConnectionId is not a key in the mapping gets Guid.Empty.
            reportSource.ReportParams.ForEach(r => r.ConnectionId = connectionIdMapping.ContainsKey(r.ConnectionId) ? connectionIdMapping[r.ConnectionId] : Guid.Empty);
            // Params is re-serialized before the second load, so the reloaded info reflects the
            // new connection ids.
            reportSource.Params = JsonConvert.SerializeObject(reportSource.ReportParams);
            ReportDefinitionUniqueNameToIdAdaptor.LoadReportParamFullInfo(new List<ReportDefinition>() { reportSource }, systemRepository);
            return reportSource.ReportParams;
        }

        /// <summary>
        /// Follows the same flow as GetTenantReportParamByWorkspaceMapping but skips the first
        /// LoadReportParamFullInfo, so reportSource.ReportParams must already be filled when this
        /// is called.
        /// </summary>
        public static List<ReportConnectionParam> GetTenantReportParamByWorkspaceMappingConsole(ReportDefinition reportSource, IExtensibilityFactory extensibility, List<Connection> sourceConnections, List<Connection> destinationConnections, List<WorkspaceMappingDetail> allWorkspaceMappingDetails, Guid destinationTenantId)
        {
            var systemRepository = extensibility.GetSystemRepository();
            var cacheProvider = extensibility.GetDefaultCacheProvider();

            if (string.IsNullOrEmpty(reportSource.Params))
            {
                return null;
            }
            var workspaceMappingDetails = allWorkspaceMappingDetails
                .Where(row => row.ToConnection.TenantId == destinationTenantId).ToList();

            var newTenantConnectionIds = new List<WorkspaceMappingDetail>();
            GetReportNewTenantConnectionIds(reportSource, sourceConnections, workspaceMappingDetails, newTenantConnectionIds);
            VerifyConnection(destinationConnections, newTenantConnectionIds);
            if (newTenantConnectionIds.Count < reportSource.ReportParams.Count || newTenantConnectionIds.Any(r => r.IsMatch() == false))
            {
                throw new TelteraException("Cannot find any connection for the report.");
            }

            var connectionIdMapping = RetrieveNewConnectionIdMapping(newTenantConnectionIds);

            reportSource.ReportParams.ForEach(r => r.ConnectionId = connectionIdMapping.ContainsKey(r.ConnectionId) ? connectionIdMapping[r.ConnectionId] : Guid.Empty);
            reportSource.Params = JsonConvert.SerializeObject(reportSource.ReportParams);
            ReportDefinitionUniqueNameToIdAdaptor.LoadReportParamFullInfo(new List<ReportDefinition>() { reportSource }, systemRepository);
            return reportSource.ReportParams;
        }

        /// <summary>
        /// For TIMESPAN fields, a null value gives Between and an empty string gives
        /// LessThanOrEqual; other values keep the filter's own operator. For any other type, a null
        /// or empty value gives Equal. The result is the operator's Guid.
        /// </summary>
        public static Guid GetExtraFilterOperator(ReportField field, FilterItem extraFilter)
        {
            if (field.DataFieldType.IsNotNullAndEquals("TIMESPAN"))
            {
                if (string.IsNullOrEmpty(extraFilter.Value))
                {
                    if (extraFilter.Value == null)
                    {
                        return FilterOperator.Between.GetUid();
                    }
                    else
                    {
                        return FilterOperator.LessThanOrEqual.GetUid();
                    }
                }
            }
            else
            {
                if (string.IsNullOrEmpty(extraFilter.Value))
                {
                    return FilterOperator.Equal.GetUid();
                }
            }
            return extraFilter.OperatorId;
        }

        /// <summary>
        /// Same check, run against the context's full source, field and alias dictionaries.
        /// </summary>
        public static bool HasSupportDefaultTotal(QueryTreeBuilderContext context, string expression)
        {
            return HasSupportDefaultTotal(context.AllQuerySources, context.AllQuerySourceFields, context.AllSourceAlias, expression);
        }

        /// <summary>
        /// Tests support by construction: the expression is built with the default-total whitelist
        /// tokens and then discarded. Any exception thrown while building it, whatever its cause,
        /// makes the method return false.
        /// </summary>
        public static bool HasSupportDefaultTotal(Dictionary<Guid, QuerySource> scopedQuerySources, Dictionary<Guid, QuerySourceField> scopedQuerySourceFields, Dictionary<string, QuerySource> allSourceAlias, string expression)
        {
            try
            {
                var expe = new CalculatedFieldExpressionEvaluation(scopedQuerySources, scopedQuerySourceFields, allSourceAlias, string.Empty, expression,
                    null, null, false, true, FieldFunction.DefaultTotalWhiteListTokens);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Collects every field id the report uses, then loads those fields, their sources and the
        /// sources' connections. Connection string info is fetched for connections that have a
        /// DatabaseName but no ServerTypeName. Each connection then gets a category tree of sources
        /// and fields and is appended to report.Connections.
        /// </summary>
        public static void UpdateReportUsingDataModel(ReportDefinition report, IExtensibilityFactory extensibility)
        {
            var fieldIds = GetReportFieldIds(report);

            var systemRepository = extensibility.GetSystemRepository();
            var querySourceFields = systemRepository.GetQuerySourceFieldByIds(fieldIds);
            var querySources = systemRepository.GetQuerySourceByIds(querySourceFields.Select(sf => sf.QuerySourceId).Distinct().ToList());
            var connections = systemRepository.GetConnectionByConnectionIds(querySources.Select(sf => sf.ConnectionId).Distinct().ToList());
            ConnectionUtil.RetrieveConnectionStringInfo(connections.Where(c => !string.IsNullOrWhiteSpace(c.DatabaseName) && string.IsNullOrWhiteSpace(c.ServerTypeName)).ToList(), extensibility);

            foreach (var connection in connections)
            {
                // The connection string is blanked only after RetrieveConnectionStringInfo has run
                // above, so the connections attached to the report carry an empty
                // ConnectionString.
                connection.ConnectionString = string.Empty;
                var connectionSources = querySources.Where(sf => sf.ConnectionId == connection.Id);
                // group query sources by category
                var categories = connectionSources.GroupBy(sf => sf.CategoryId);
                foreach (var group in categories)
                {
                    var sources = group.ToList();
                    // The category's Id and Name come from the first source in the group. A null
                    // CategoryId becomes Guid.Empty, so all uncategorized sources of a connection
                    // end up in one category with an empty Id.
                    var category = new QuerySourceCategory()
                    {
                        Id = sources[0].CategoryId.GetValueOrDefault(),
                        Name = sources[0].QuerySourceCategoryName,
                        QuerySources = sources
                    };
                    // Each source gets only the loaded fields whose QuerySourceId equals its own
                    // Id.
                    sources.ForEach(sframe => sframe.QuerySourceFields = querySourceFields.Where(sf => sf.QuerySourceId == sframe.Id).ToList());
                    connection.QuerySourceCategories.Add(category);
                }
            }
            report.Connections.AddRange(connections);
        }

        #region Private methods
        /// <summary>
        /// Replaces a null ReportFilter, ReportPart, DynamicQuerySourceFields or ReportRelationship
        /// on the definition with an empty one as a side effect. It then gathers join field ids
        /// from relationships, filter field ids and part field ids, and returns them without
        /// Guid.Empty and without duplicates. A null definition gives an empty list.
        /// </summary>
        private static List<Guid> GetReportFieldIds(ReportDefinition reportDefinition)
        {
            var result = new List<Guid>();
            if (reportDefinition == null)
            {
                return result;
            }

            // relationship
            reportDefinition.ReportFilter = reportDefinition.ReportFilter ?? new ReportFilterSetting() { FilterFields = new List<ReportFilterField>() };
            reportDefinition.ReportPart = reportDefinition.ReportPart ?? new List<ReportPartDefinition>();
            reportDefinition.DynamicQuerySourceFields = reportDefinition.DynamicQuerySourceFields ?? new List<QuerySourceField>();
            reportDefinition.ReportRelationship = reportDefinition.ReportRelationship ?? new List<Relationship>();

            var normalRelationships = reportDefinition.ReportRelationship.Where(r => r.State != EntityState.Deleted);
            foreach (var relationship in normalRelationships)
            {
                // CrossJoin relationships are skipped, so their join and foreign field ids are
                // never read; the comparison is case-sensitive.
                if (!string.Equals(relationship.JoinType, "CrossJoin"))
                {
                    result.Add(relationship.JoinFieldId.Value);
                    result.Add(relationship.ForeignFieldId.Value);
                    result.AddRange(relationship.RelationshipKeyJoins.Where(rk => rk.State != EntityState.Deleted).Select(rk => rk.JoinFieldId.Value));
                    // Key joins without a ForeignFieldId contribute only their JoinFieldId.
                    result.AddRange(relationship.RelationshipKeyJoins.Where(rk => rk.State != EntityState.Deleted && rk.ForeignFieldId.HasValue).Select(rk => rk.ForeignFieldId.Value));
                }
            }
            // filter
            result.AddRange(reportDefinition.ReportFilter.FilterFields.Where(rf => rf.State != EntityState.Deleted).Select(f => f.QuerySourceFieldId));
            // report component                     
            var reportFields = new List<ReportField>();
            var reportParts = reportDefinition.ReportPart.Where(rp => rp.State != EntityState.Deleted);
            foreach (var reportPart in reportParts)
            {
                if (reportPart.ReportPartContent != null)
                {
                    reportFields.AddRange(reportPart.ReportPartContent.GetFields());
                }
            }
            // Only fields with a non-null, non-empty QuerySourceId are counted, and only from
            // non-deleted parts that have content.
            result.AddRange(reportFields.Where(rf => rf.QuerySourceId != null && !rf.QuerySourceId.Equals(Guid.Empty)).Select(f => f.FieldId));

            // remove system field
            result.RemoveAll(id => id.Equals(Guid.Empty));
            return result.Distinct().ToList();
        }

        /// <summary>
        /// Retrieve dictionary with key = old report connection id, value = new report connection id.
        /// </summary>
        /// <param name="newTenantConnectionIds"></param>
        /// <returns></returns>
        private static Dictionary<Guid, Guid> RetrieveNewConnectionIdMapping(List<WorkspaceMappingDetail> newTenantConnectionIds)
        {
            var result = new Dictionary<Guid, Guid>();
            // Uses indexer assignment, so a repeated ConnectionId overwrites the earlier entry
            // instead of throwing; for example, all Guid.Empty placeholders collapse into one key.
            newTenantConnectionIds.ForEach(row => result[row.ConnectionId] = row.ToConnection.Id);
            return result;
        }

        private static void VerifyConnection(List<Connection> destinationConnections, List<WorkspaceMappingDetail> connectionIds)
        {
            connectionIds.ForEach(c => { });
        }

        /// <summary>
        /// Appends exactly one entry per parameter, in parameter order. A matched source connection
        /// maps to the first mapping whose FromConnection compares equal under ==. A matched
        /// connection with no mapping gets a placeholder keyed by a fresh random Guid, which no
        /// parameter's ConnectionId can hit. A missing or unmatched connection gets a Guid.Empty
        /// placeholder.
        /// </summary>
        private static void GetReportNewTenantConnectionIds(ReportDefinition reportDefinition, List<Connection> sourceConnections, List<WorkspaceMappingDetail> workspaceMappingDetails, List<WorkspaceMappingDetail> newTenantConnectionIds)
        {
            reportDefinition.ReportParams.ForEach(rp =>
            {
                var reportParam = sourceConnections.FirstOrDefault(Conn => Conn.Id == rp.ConnectionId);
                if (reportParam != null && reportParam.IsMatch())
                {
                    var reportSampleTenant = workspaceMappingDetails.FirstOrDefault(wt => wt.FromConnection == reportParam);
                    if (reportSampleTenant != null)
                    {
                        newTenantConnectionIds.Add(reportSampleTenant);
                    }
                    else
                    {
                        newTenantConnectionIds.Add(new WorkspaceMappingDetail()
                        {
                            ConnectionId = Guid.NewGuid(),
                            ToConnection = new Connection()
                        });
                    }
                }
                else
                {
                    newTenantConnectionIds.Add(new WorkspaceMappingDetail()
                    {
                        ConnectionId = Guid.Empty,
                        ToConnection = new Connection()
                    });
                }
            });
        }

        /// <summary>
        /// Sorts both filter lists by Position; a null ReportFilter counts as an empty list, so two
        /// reports without filters are treated as the same. The aliases are compared pairwise with
        /// case-sensitive Equals.
        /// </summary>
        private static bool HasSameExtraFilter(ReportDefinition newReport, ReportDefinition existingReport)
        {
            var existingFilter = existingReport.ReportFilter?.FilterFields.OrderBy(rf => rf.Position)?.ToList() ?? new List<ReportFilterField>(); ;
            var newFilter = newReport.ReportFilter?.FilterFields.OrderBy(rf => rf.Position)?.ToList() ?? new List<ReportFilterField>(); ;

            if (newFilter.Count != existingFilter.Count)
            {
                return false;
            }

            for (var filterIndex = 0; filterIndex < newFilter.Count; filterIndex++)
            {
                if (!newFilter[filterIndex].Alias.Equals(existingFilter[filterIndex].Alias))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Sorts both filter lists by Position and gives each new filter the Id of the existing
        /// filter at the same index. The count check repeats so that unequal lists are left alone.
        /// </summary>
        private static void ResetExtraFilterId(ReportDefinition newReport, ReportDefinition existingReport)
        {
            var existingFilter = existingReport.ReportFilter?.FilterFields.OrderBy(rf => rf.Position)?.ToList() ?? new List<ReportFilterField>(); ;
            var newFilter = newReport.ReportFilter?.FilterFields.OrderBy(rf => rf.Position)?.ToList() ?? new List<ReportFilterField>(); ;

            if (newFilter.Count != existingFilter.Count)
            {
                return;
            }

            for (var filterIndex = 0; filterIndex < newFilter.Count; filterIndex++)
            {
                newFilter[filterIndex].Id = existingFilter[filterIndex].Id;
            }
        }
        #endregion
    }
}
