/*
 * Base class for adaptors that load a report's data source metadata and rewrite field references
 * inside the report's HTML parts. The constructor stores the report and repository, then calls
 * Init, which asks the subclass for the data source ids and fills the shared connections,
 * querySources and fields state from the repository.
 * ConvertFieldInAggregatedExpressionToUniqueName walks each report part, resolves the referenced
 * fields through GetDetailFieldsInExpression, and rewrites aggregate expressions term by term.
 * When an expression has one match or none, it falls back to ConvertFieldInHTMLToUniqueName, which
 * rewrites the data-cell-text attributes of input elements. Subclasses supply the data source ids
 * and the final Convert step.
 */
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.SystemRepository;
using HtmlAgilityPack;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Teltera.Synergy.SystemRepository
{
    public abstract class ReportAdaptorBase
    {   
        protected Dictionary<Guid, string> idAndUniqueNameMap = new Dictionary<Guid, string>();
        /// <summary>
        /// Filled by Init with physical, dynamic and calculated fields keyed by field Id; stays
        /// empty when no connection is found for the data sources.
        /// </summary>
        protected Dictionary<Guid, QuerySourceField> fields = new Dictionary<Guid, QuerySourceField>();
        protected List<Connection> connections;
        protected List<QuerySource> querySources;
        protected ReportDefinition report;
        protected List<ReportDefinition> processedSubReports;
        protected ISystemRepository repository;
        protected readonly ExpressionReplacer expressionReplacer;

        /// <summary>
        /// Matches a reference of the form "[digits].[32 chars]", where the 32 characters have the
        /// length of a Guid written with ToString("N").
        /// </summary>
        protected readonly Regex querySourceFieldMatching = new Regex(@"\[\d+]\.\[[\w\-\d]{32}]");
        /// <summary>
        /// Looser than querySourceFieldMatching: the "[digits]" prefix (plus the next character)
        /// and a bracketed segment before the final 32-character bracket are both optional.
        /// </summary>
        public static readonly Regex QuerySourceMatching = new Regex(@"(\[\d+].)?(\[.*?\])?\[[\w\-\d]{32}]");

        public ReportAdaptorBase(ReportDefinition report, ISystemRepository repository, List<ReportDefinition> processedSubReports)
        {
            this.report = report;
            this.repository = repository;
            this.processedSubReports = processedSubReports;

            // Built over empty content because it is only used as a converter for single attribute
            // values in ConvertFieldInHTMLToUniqueName.
            expressionReplacer = new ExpressionReplacer(string.Empty);
            // Init calls the abstract GetReportDataSourceIds while the derived constructor body
            // has not yet run, so overrides must only use state that is already set at this point.
            Init();
        }

        /// <summary>
        /// Any exception from the repository is swallowed and turned into a null result, so callers
        /// have to check for null.
        /// </summary>
        protected ReportDefinition GetReport(Guid reportId, Func<Guid, List<ReportConnectionParam>> getReportConnectionParamsByTenant = null, List<ReportDefinition> processedSubReports = null)
        {
            try
            {
                return repository.GetReport(reportId, getReportConnectionParamsByTenant, processedSubReports);
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Collects the fields referenced by one kind of expression and returns one field info per
        /// reference, each tagged with the relationship alias it was used under.
        /// </summary>
        public List<QuerySourceFieldInfo> GetDetailFieldsInExpression(ReportDefinition report, ExpressionFieldType fieldType)
        {
            var fieldsIds = new List<ReportField>();

            var calculatedFields = report.CalculatedFields;
            // Parts with null content or empty HTML are dropped; a null ReportPart list gives an
            // empty list rather than an exception.
            var reportPart = report.ReportPart != null ? report.ReportPart.Where(rp => rp.ReportPartContent is not null && !string.IsNullOrEmpty(rp.ReportPartContent.GetHtmlContent())).ToList() : new List<ReportPartDefinition>();

            // Only one branch runs; a fieldType that has no usable source, such as Calculated with
            // no calculated fields, leaves fieldsIds empty and the method returns an empty list.
            if (fieldType == ExpressionFieldType.Calculated && calculatedFields != null && calculatedFields.Any())
            {
                calculatedFields.ForEach(cf => fieldsIds.Add(new ReportField(cf)));
            }
            else if (fieldType == ExpressionFieldType.ReportParameter && reportPart.Any())
            {
                reportPart.ForEach(rp => fieldsIds.AddRange(rp.ReportPartContent.GetAllFields()));
            }
            else if (fieldType == ExpressionFieldType.Where)
            {
                var whereClauses = report.GetAllFields();
                fieldsIds.AddRange(whereClauses.Where(wc => !string.IsNullOrWhiteSpace(wc.FieldFunctionExpression)));
            }

            // Duplicates are removed only for the single repository lookup; fieldsIds keeps every
            // reference, so a field used under two aliases yields two results.
            var fieldIds = fieldsIds.Select(wc => wc.FieldId).Distinct().ToList();
            var fieldInfoResult = repository.GetQuerySourceFieldSuccinctDetail(fieldIds).ToList();
            var fieldInfos = new List<QuerySourceFieldInfo>();
            foreach (var field in fieldsIds)
            {
                // References whose FieldId the repository did not return are skipped silently.
                var fieldInfo = fieldInfoResult.FirstOrDefault(x => x.Id == field.FieldId);
                if (fieldInfo != null)
                {
                    // A new object per reference lets each one carry its own SourceAlias without
                    // setting it on the shared lookup result.
                    var clonedFieldInfo = new QuerySourceFieldInfo(fieldInfo);
                    clonedFieldInfo.QuerySourceRelationshipAlias = field.SourceAlias;
                    fieldInfos.Add(clonedFieldInfo);
                }
            }
            
            if (!string.IsNullOrEmpty(report.Relationships) || (report.ReportRelationship != null && report.ReportRelationship.Any()))
            {
                // Relationships already on the report take precedence; otherwise the JSON text is
                // deserialized and stored back on the report, which mutates the input.
                report.ReportRelationship = report.ReportRelationship != null && report.ReportRelationship.Any() ? report.ReportRelationship : JsonConvert.DeserializeObject<List<Relationship>>(report.Relationships);
                var aliasedRelationship = report.ReportRelationship.Where(x => !string.IsNullOrEmpty(x.Alias) && x.State != EntityState.Removed);
                if (aliasedRelationship != null)
                {
                    if (aliasedRelationship.Any())
                    {
                        foreach (var relationship in aliasedRelationship)
                        {
                            var lhsFields = fieldInfos.Where(x => x.DatabaseName == relationship.LhsVirtualDatabaseName
                                                                      && x.QuerySource.Name == relationship.LhsVirtualQuerySourceName
                                                                      && x.QuerySourceRelationshipAlias == relationship.Alias).ToList();

                            if (lhsFields != null)
                            {
                                if (lhsFields.Any())
                                {
                                    lhsFields.ForEach(f => { f.QuerySourceRelationshipAlias = relationship.Alias; });
                                }
                            }
                        }
                    }
                    else
                    {
                        // When relationships exist but none is aliased and not removed, every
                        // returned field has its alias cleared.
                        fieldInfos.ForEach(f => f.QuerySourceRelationshipAlias = string.Empty);
                    }
                }
            }

            return fieldInfos;
        }

        /// <summary>
        /// Rewrites field references in each report part's aggregate expressions. With
        /// convertToRealName false, terms become detail function expressions or unique-name format;
        /// with true, only terms matching Where-expression fields are rewritten and other terms are
        /// left unchanged.
        /// </summary>
        public void ConvertFieldInAggregatedExpressionToUniqueName(ReportDefinition report, bool convertToRealName = false)
        {
            var groupBySummaryFields = report.GetAllFields().Where(x => !string.IsNullOrWhiteSpace(x.FieldFunctionExpression)).ToList();
            var fields = GetDetailFieldsInExpression(report, ExpressionFieldType.Where);
            // ReportPart must be non-null here, as ForEach is called on it directly.
            report.ReportPart.ForEach(rpd =>
            {
                if (string.IsNullOrWhiteSpace(rpd.ReportPartContent?.GetHtmlContent()))
                {
                    return;
                }

                var content = rpd.ReportPartContent.GetHtmlContent();
                var aggregateExpressions = ExpressionHelper.FetchAggregateExpression(content);

                ExpressionReplacer evaluator = new ExpressionReplacer(content);
                foreach (string aggregateExpression in aggregateExpressions)
                {
                    string rpCulture = rpd.ContentCulture;
                    // A part without ContentCulture falls back to the default culture, which
                    // decides the decimal separator used for the format string below.
                    var cultureInfo = !string.IsNullOrEmpty(rpCulture) ? new System.Globalization.CultureInfo(rpCulture) : Constant.DefaultCultureInfo;

                    decimal number;
                    var replacedExpr = ExpressionReplacer.ReplaceCurrencyDecimalSeparator(aggregateExpression, rpCulture, out var canParse);
                    var hasDecimalSeparator = canParse && decimal.TryParse(replacedExpr, out number);

                    string format = QuerySource.GetDefaultFormatString(rpd.FieldType, cultureInfo.NumberFormat.NumberDecimalSeparator);
                    var matchingValues = evaluator.Replace(replacedExpr, fields, cultureInfo, format, true, dataSourceFormatting: true);

                    // More than one match means the expression combines several terms; each term
                    // is compared with field ids in "N" format and substituted individually.
                    if (matchingValues.Count > 1)
                    {
                        var termsWithValues = evaluator.SplitTermsAndOperators(replacedExpr);
                        foreach (string term in termsWithValues.Keys)
                        {
                            var detailFieldFunction = string.Empty;

                            if (!convertToRealName)
                            {
                                groupBySummaryFields.ForEach(f =>
                                {
                                    // If several fields share the term's id, the last one found
                                    // wins.
                                    if (f.FieldId.ToString("N").Equals(term))
                                    {
                                        detailFieldFunction = ReportField.ConvertToFunctionExpression(f);
                                    }
                                });

                                if (!string.IsNullOrEmpty(detailFieldFunction))
                                {
                                    // string.Replace changes every occurrence of the term in the
                                    // expression, wrapped in braces, for example term abc… becomes
                                    // {function expression}.
                                    replacedExpr = replacedExpr.Replace(term, $"{{{detailFieldFunction}}}");
                                }
                                else
                                {
                                    replacedExpr = replacedExpr.Replace(term, $"{{{report.ConvertFieldExpressionUniqueNameFormat(term, evaluator)}}}");
                                }
                            }
                            else
                            {
                                fields.ForEach(f =>
                                {
                                    if (f.FieldId.ToString("N").Equals(term))
                                    {
                                        detailFieldFunction = ReportField.ConvertToFunctionExpression(f);
                                    }
                                });

                                if (!string.IsNullOrEmpty(detailFieldFunction))
                                {
                                    replacedExpr = replacedExpr.Replace(term, $"{{{detailFieldFunction}}}");
                                }
                            }
                        }
                        // The rewritten expression replaces every copy of the original aggregate
                        // text in the part's content.
                        content = content.Replace(aggregateExpression, replacedExpr);
                    }
                    else
                    {
                        // The current content is written to the part first because
                        // ConvertFieldInHTMLToUniqueName reads the HTML from the part, not from
                        // this local variable.
                        rpd.ReportPartContent.SetHtmlContent(content);
                        string expr = ConvertFieldInHTMLToUniqueName(rpd);
                        rpd.ReportPartContent.SetHtmlContent(expr);
                        content = expr;
                    }
                }

                string cleansedPartContent = null;
                if (content != null)
                {
                    try
                    {
                        // If stripping the drag handler spans throws, the unstripped content is
                        // kept instead.
                        cleansedPartContent = HtmlParser.RemoveDragHandlerSpanTags(content);
                    }
                    catch
                    {
                        cleansedPartContent = content;
                    }
                }

                // Parsed HTML is updated only when it already exists, so parts without it are not
                // given one.
                if (rpd.ReportPartContent?.ReportPartParsedHTML != null)
                {
                    rpd.ReportPartContent.ReportPartParsedHTML = HtmlParser.RemoveDragHandlerSpanTags(cleansedPartContent);
                }

                // Blank results are not written back, which leaves the part's previous HTML in
                // place.
                if (!string.IsNullOrWhiteSpace(cleansedPartContent))
                {
                    rpd.ReportPartContent?.SetHtmlContent(cleansedPartContent);
                }
            });
        }

        /// <summary>
        /// Parses the HTML with HtmlAgilityPack and returns its root node, whose OuterHtml
        /// re-serializes any edits made to its descendants.
        /// </summary>
        public static HtmlNode GetDocumentNode(string html)
        {
            var doc = new HtmlDocument();
            doc.LoadHtml(html);
            var doumentNode = doc.DocumentNode;
            return doumentNode;
        }

        /// <summary>
        /// Returns the rewritten HTML without storing it; callers must write it back to the part,
        /// as the else branch above does. Conversion uses this adaptor's report field rather than
        /// any report reachable from the part.
        /// </summary>
        public string ConvertFieldInHTMLToUniqueName(ReportPartDefinition reportPart)
        {
            var html = reportPart.ReportPartContent.GetHtmlContent();
            var doumentNode = GetDocumentNode(html);
            var inputNodes = doumentNode.Descendants("input");
            foreach (var inputNode in inputNodes)
            {
                var attributes = inputNode.Attributes;
                var attribute = attributes.FirstOrDefault(a => a.Name.IsNotNullAndEquals("data-cell-text"));
                if (attribute != null)
                {
                    // Only input elements carrying data-cell-text are changed; all other markup
                    // passes through unchanged.
                    attribute.Value = report.ConvertFieldExpressionUniqueNameFormat(attribute.Value, expressionReplacer);
                }
            }
            return doumentNode.OuterHtml;
        }

        public abstract ReportDefinition Convert(Func<Guid, List<ReportConnectionParam>> getReportConnectionParamsByTenant = null);

        protected abstract List<Guid> GetReportDataSourceIds();

        /// <summary>
        /// Builds the shared metadata once per adaptor; if the repository returns no connections,
        /// fields stays empty and querySources stays null.
        /// </summary>
        private void Init()
        {
            var querySourceIds = GetReportDataSourceIds();
            connections = repository.GetConnectionByQuerySources(querySourceIds);
            if (connections != null && connections.Any())
            {
                // Each connection keeps only the requested query sources, and connections left
                // with none are dropped on the next line.
                connections.ForEach(c => c.DBSource.QuerySources = c.DBSource.QuerySources.Where(qs => querySourceIds.Contains(qs.Id)).ToList());
                connections = connections.Where(c => c.DBSource.QuerySources.Any()).ToList();

                var allQuerySourceFields = new List<QuerySourceField>();
                var phisicalQuerySourceFields = repository.GetPhysicalQuerySourceFieldsByQuerySourceIds(querySourceIds);
                allQuerySourceFields.AddRange(phisicalQuerySourceFields);

                if (report.DynamicQuerySourceFields != null)
                {
                    if (report.DynamicQuerySourceFields.Count > 0)
                    {
                        var dynamicFieldQuerySourceIds = report.DynamicQuerySourceFields.Select(field => field.QuerySourceId).Distinct().ToList();
                        // Dynamic fields replace every physical field of any query source they
                        // cover, not just fields with matching ids.
                        allQuerySourceFields.RemoveAll(field => dynamicFieldQuerySourceIds.Contains(field.QuerySourceId));
                        allQuerySourceFields.AddRange(report.DynamicQuerySourceFields);
                    }
                }
                allQuerySourceFields.AddRange(report.CalculatedFields);
                // Keeps the first field per Id, so physical or dynamic fields win over calculated
                // fields with the same Id, and ToDictionary cannot hit a duplicate key.
                allQuerySourceFields = allQuerySourceFields.GroupBy(field => field.Id).Select(group => group.First()).ToList();
                fields = allQuerySourceFields.ToDictionary(field => field.Id, field => field);

                // Connections hold categories that in turn hold query sources; this flattens them
                // into one list.
                querySources = connections.SelectMany(c => c.DBSource.QuerySources.SelectMany(category => category.QuerySources)).ToList();
                foreach (var querySource in querySources)
                {
                    // Each query source receives only its physical fields, never dynamic or
                    // calculated ones, and every field gets a back-reference to its source.
                    querySource.QuerySourceFields = phisicalQuerySourceFields.Where(field => field.QuerySourceId == querySource.Id).ToList();
                    querySource.QuerySourceFields.ForEach(field => field.QuerySource = querySource);
                }
            }
        }

        /// <summary>
        /// Replaces the special tags in the Html with their replacements, or the reverse when keepOriginal is set
        /// </summary>
        /// <param name="html">The Html in which the tags are replaced</param>
        /// <param name="specialTags">Specifies which tags need to be converted from js to html and vice versa</param>
        protected void ReplaceFormSpecialTag(ref string html, Dictionary<string, string> specialTags, bool keepOriginal = false)
        {
            if (specialTags != null)
            {
                if (specialTags.Any())
                {
                    foreach (KeyValuePair<string, string> specialTag in specialTags)
                    {
                        // Pairs are applied one after another in dictionary order; for a pair
                        // ("A", "B") the forward pass turns every A into B and the reverse pass
                        // every B into A, so text that already contained B before the forward pass
                        // also turns into A on restore.
                        html = keepOriginal ? html.Replace(specialTag.Value, specialTag.Key) : html.Replace(specialTag.Key, specialTag.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Reverse of ReplaceFormSpecialTag with the same dictionary, turning replacement text back
        /// into the original tags.
        /// </summary>
        protected void RestoreFormSpecialTag(ref string html, Dictionary<string, string> specialTags)
        {
            ReplaceFormSpecialTag(ref html, specialTags, true);
        }

        /// <summary>
        /// Builds regex source text matching an input element whose data-cell-text attribute is a
        /// "[digits].[32 chars]" field reference; each lazy .+? needs at least one character before
        /// the attribute and one after it.
        /// </summary>
        protected string GetFieldPatternInHTML()
        {
            const string patternTag = "input";
            var patternAttributeName = "data-cell-text";
            var querySourceFieldPattern = querySourceFieldMatching.ToString();

            var pattern = $"<{patternTag}.+?{patternAttributeName}=\"{querySourceFieldPattern}\".+?/?>";
            return pattern;
        }
    }
}
