/*
 * Turns a form report part into Word content by filling an HTML template with record data and
 * passing the finished HTML to CreateAltChunk. Build deserializes the form definition and computes
 * field styles. Init then parses the template, splits its elements into repeaters and non-repeated
 * elements, and stores them in properties that BuildForm, GenerateDocument and BuildLalbes read.
 * GenerateDocument groups records by the non-repeated aliased fields. BuildLalbes expands each
 * repeater once per record and recurses into nested repeaters through GenerateDocument. Every
 * substitution is a string Replace on an element's OuterHtml inside the template text.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using MelsaLor.Exporting.Html.Builder;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using HtmlTags;
using System.Text;
using System.Linq.Dynamic.Core;
using System.Text.RegularExpressions;
using Embedded;

namespace MelsaLor.Exporting.Word.Builder
{
    public partial class WordFormBuilder : WordPartBuilder
    {
        /// <summary>
        /// Maps each field alias to its column name, keeping the first mapping per alias. It is
        /// filled in Init and handed to ExportHelper.GetRecordValue by BuildValue.
        /// </summary>
        private Dictionary<string, string> keyValuePairs;
        private List<Element> SubReportElements;
        /// <summary>
        /// Shared state read by the rendering methods; Build and Init overwrite all of it on every
        /// Build call.
        /// </summary>
        private ExportData Data { get; set; }
        private List<object> FieldsMapping { get; set; }
        private string HtmlContent { get; set; }
        private List<FormElement> NoneRepeatedElements { get; set; }
        private List<FormElement> AllFormElements { get; set; }
        private List<FormRepeater> RepeaterElements { get; set; }
        private ReportPartForm ReportPartForm { get; set; }
        private Dictionary<string, string> FieldNames { get; set; }
        private List<IDictionary<string, object>> Records { get; set; }
        private ExportContext Context { get; set; }
        private int SubReportLevel { get; set; }
        /// <summary>
        /// Holds the same page-break setting Build reads; GenerateDocument uses it to decide
        /// whether each group closes its own output string.
        /// </summary>
        private bool PageBreakAfterEntry { get; set; }
        private List<FieldStyle> FieldsStyle { get; set; }

        public WordFormBuilder() { }

        public override List<OpenXmlElement> Build(WordprocessingDocument package, ExportData data, ExportContext context, int subReportLevel = 0)
        {
            var result = new List<OpenXmlElement>();
            // A null deserialization result, as from a JSON null, ends the build with an empty
            // list.
            ReportPartForm = JsonConvert.DeserializeObject<ReportPartForm>(data.Definition.PartContent);
            if (ReportPartForm == null) return result;

            // Styles are built for columns first, then separators. Init later updates this list
            // from the template's fields, so the list must exist before Init runs.
            var allFields = ReportPartForm.Columns.Elements.Concat(ReportPartForm.Separators.Elements).ToList();
            FieldsStyle = new List<FieldStyle>();
            foreach (var field in allFields)
            {
                var fieldStyle = ExportHelper.GetFieldStyleForm(field, "divContent", field.Position);
                FieldsStyle.Add(fieldStyle);
            }

            SubReportElements = ExportHelper.GetSubReportElements(allFields);
            Context = context;
            // Init needs both ReportPartForm and FieldsStyle, which is why it comes after the
            // style loop.
            Init(data, context, subReportLevel);
            var pageBreakAfterEachEntry = data.GetPageBreakAfterEachEntry();
            result.AddRange(BuildTitleDescription(ReportPartForm));

            // Single-document path: all records go into one HTML document and one chunk.
            if (!pageBreakAfterEachEntry)
            {
                var document = MelsaLor.Exporting.Html.Builder.HtmlBuilderHelper.CreateHtmlDocument();
                var css = document.AddStyle(CssProvider.Instance.GetContent());

                if (data.Data.Records.Count == 0)
                {
                    // With a null record BuildForm skips field filling but still renders embedded
                    // reports and smart tags, so the empty form still appears.
                    document.Body.AppendHtml(BuildForm(data, null, ReportPartForm, context, document, subReportLevel, HtmlContent));
                }
                else if (RepeaterElements.Any())
                {
                    // PageBreakAfterEntry is false on this path, so GenerateDocument appends every
                    // group to one builder and returns one string, which First() takes. Groups are
                    // separated by a line break unless a group already contains the new-page-break
                    // markup.
                    var htmlRepeatedFields = GenerateDocument(HtmlContent, NoneRepeatedElements, RepeaterElements, Records, true, document);
                    document.Body.AppendHtml(htmlRepeatedFields.First());
                }
                else
                {
                    foreach (var record in data.Data.Records)
                    {
                        document.Body.AppendHtml(BuildForm(data, record, ReportPartForm, context, document, subReportLevel, HtmlContent));
                    }
                }

                // Every path adds this same footnote rule to its own document.
                var cssfootNote = document.AddStyle(@".footnote {
                    border-top:1px solid #f5f5f5;
                    margin-top: 20px;
                    padding-top:5px;
                    font-size:8px;
                }");

                result.Add(CreateAltChunk(package, document.ToString(), data.Data.Records.Count));
            }
            else
            {
                // Split path: each entry becomes its own chunk.
                if (data.Data.Records.Count == 0)
                {
                    var document = MelsaLor.Exporting.Html.Builder.HtmlBuilderHelper.CreateHtmlDocument();
                    var body = document.Body.AppendHtml(BuildForm(data, null, ReportPartForm, context, document, subReportLevel, HtmlContent));
                    var css = document.AddStyle(@".footnote {
                    border-top:1px solid #f5f5f5;
                    margin-top: 20px;
                    padding-top:5px;
                    font-size:8px;
                }");

                    result.Add(CreateAltChunk(package, document.ToString(), 1));
                }
                else
                {
                    var isEmbededRepeater = RepeaterElements.Any();
                    if (isEmbededRepeater)
                    {
                        // Collects styles added while generating. Each page gets a fresh document,
                        // so the text captured between the style tags is copied into every page.
                        var htmlDoc = new HtmlDocument();
                        var result2 = GenerateDocument(HtmlContent, NoneRepeatedElements, RepeaterElements, Records, true, htmlDoc);
                        // With PageBreakAfterEntry true, each non-blank group closes its own
                        // string. The builder is then added once more, and that last entry is
                        // empty when the final group already closed. Removing empty strings keeps
                        // that entry from producing a blank page.
                        result2.RemoveAll(string.IsNullOrEmpty);
                        foreach (var content in result2)
                        {
                            var document = MelsaLor.Exporting.Html.Builder.HtmlBuilderHelper.CreateHtmlDocument();
                            var css = document.AddStyle(Regex.Match(htmlDoc.ToString(), @"<style[^>]*>(?<styles>.*)</style>", RegexOptions.Singleline).Groups["styles"].Value);
                            document.Body.AppendHtml(content);
                            var cssNote = document.AddStyle(@".footnote {
                    border-top:1px solid #f5f5f5;
                    margin-top: 20px;
                    padding-top:5px;
                    font-size:8px;
                }");
                            result.Add(CreateAltChunk(package, document.ToString(), 1));
                            // A page break follows every chunk, the last one included.
                            result.Add(WordBuilderHelper.CreateBreakPage());
                        }
                    }
                    else
                    {
                        foreach (var record in data.Data.Records)
                        {
                            var document = MelsaLor.Exporting.Html.Builder.HtmlBuilderHelper.CreateHtmlDocument();
                            var body = document.Body.AppendHtml(BuildForm(data, record, ReportPartForm, context, document, subReportLevel, HtmlContent));
                            var css = document.AddStyle(@".footnote {
                    border-top:1px solid #f5f5f5;
                    margin-top: 20px;
                    padding-top:5px;
                    font-size:8px;
                }");
                            result.Add(CreateAltChunk(package, document.ToString(), data.Data.Records.Count));

                            result.Add(WordBuilderHelper.CreateBreakPage());
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Fills a copy of the given template text and returns it. Field values are filled first,
        /// then embedded reports, then smart tags, each step working on the previous step's output.
        /// </summary>
        private string BuildForm(ExportData data, IDictionary<string, object> record, ReportPartForm form, ExportContext context,
            HtmlDocument htmlDoc, int runningLevelSubrpt, string htmlContent)
        {
            var result = htmlContent;
            var allChildren = AllFormElements.OfType<FormField>().ToList();
            // Field values are filled only when a record is given. BuildSubreport is passed in as
            // the callback for subreport fields.
            if (record != null)
            {
                result = HtmlBuilderHelper.BuildField(data.Data.FieldsMapping, record, form, context.Setting, runningLevelSubrpt, result, htmlDoc, allChildren, FieldsStyle, BuildSubreport);
            }
            result = HtmlBuilderHelper.BuildEmbeddedReport(form, data.EmbeddedReportContents, context, htmlDoc, runningLevelSubrpt, result);

            var smartTags = AllFormElements.Where(x => x is FormSmartTag).ToList();
            if (smartTags.Any())
            {
                result = HtmlBuilderHelper.BuildSmartTag(data, record, result, smartTags, FieldsStyle);
            }
            return result;
        }

        /// <summary>
        /// Formats one field value for HTML output. It returns a link with the linkStyle class when
        /// a url is given, otherwise a span whose class is the field's data alignment.
        /// </summary>
        private string BuildValue(object value, IDictionary<string, object> record, FieldStyle fieldStyle, string url = null)
        {
            var recordValue = ExportHelper.GetRecordValue(fieldStyle.Name, record, keyValuePairs);
            var valueText = ExportHelper.BuildValue(value, fieldStyle, recordValue);
            if (!string.IsNullOrEmpty(url))
            {
                return new LinkTag(valueText, url, new[] { "linkStyle" }).ToHtmlString();
            }
            else
            {
                var tag = new HtmlTag("span");
                var tagText = fieldStyle.DataStyle?.Alignment;
                tag.AddClass(tagText);
                tag.Text(valueText);
                return tag.ToHtmlString();
            }
        }

        private List<string> GenerateDocument(
            string containerDescription,
            List<FormElement> noneRepeaters,
            List<FormRepeater> repeaters,
            List<IDictionary<string, object>> records,
            bool pageBreakAfterEachEntry,
            HtmlDocument htmlDoc)
        {
            // Non-repeated elements without an alias are filled later as smart tags. The aliased
            // ones give the alias list that becomes the grouping columns.
            var formFields = noneRepeaters
                .Where(x => string.IsNullOrEmpty(x.FieldAlias)).ToList();
            var columns = noneRepeaters.Except(formFields).Select(x => x.FieldAlias).ToList();
            var columnNames = ExportHelper.GetColumnNames(FieldsMapping, columns);
            var resultSubResults = new List<string>();
            var subResultSB = new StringBuilder();
            if (!columnNames.Any())
            {
                var resultInternal = BuildLalbes(records, repeaters, containerDescription, htmlDoc);
                if (formFields.Any())
                {
                    // With no grouping columns, smart tags are filled from the first record only;
                    // this line assumes records holds at least one record, which the callers check
                    // before reaching here.
                    resultInternal = HtmlBuilderHelper.BuildSmartTag(Data, records.First(), resultInternal, formFields, FieldsStyle);
                }
                return new List<string>() { resultInternal };
            }
            else
            {
                // Records are grouped with a dynamic LINQ GroupBy on the mapped column names. Each
                // group is one entry, so records sharing the same values for every column become
                // one output block.
                string groupByField = ExportHelper.BuildGroupByStatement(columnNames);
                var groupAndRecords = records.AsQueryable()
                    .GroupBy(groupByField, EXPORT_CONST.New).Cast<IGrouping<object, IDictionary<string, object>>>();
                foreach (var groupAndRecord in groupAndRecords)
                {
                    string subResult = containerDescription;
                    var recordsInternal = groupAndRecord.ToList();
                    // Each grouping element's own OuterHtml is rendered against the group's first
                    // record and replaced in the copy. The index i serves both columnNames and
                    // columns.
                    for (int i = 0; i < columnNames.Count; i++)
                    {
                        var formField = noneRepeaters.FirstOrDefault(x => x.FieldAlias == columns[i]);
                        var record = recordsInternal.First();
                        var formContent = BuildForm(Data, record, ReportPartForm, Context, htmlDoc, SubReportLevel, formField.OuterHtml);
                        subResult = subResult.Replace(formField.OuterHtml, formContent);
                    }
                    // Repeaters inside the entry see only this group's records, so a repeated list
                    // shows just the rows belonging to the group.
                    subResult = BuildLalbes(recordsInternal, repeaters, subResult, htmlDoc);
                    subResult = HtmlBuilderHelper.BuildEmbeddedReport(ReportPartForm, Data.EmbeddedReportContents, Context, htmlDoc, SubReportLevel, subResult);
                    if (formFields.Any())
                    {
                        subResult = MelsaLor.Exporting.Html.Builder.HtmlBuilderHelper.BuildSmartTag(Data, recordsInternal.First(), subResult, formFields, FieldsStyle);
                    }
                    subResultSB.Append(subResult);
                    // Example for three non-blank groups: with PageBreakAfterEntry true, the
                    // result holds three strings plus one empty one. Otherwise it holds one string
                    // with line breaks between groups.
                    if (pageBreakAfterEachEntry)
                    {
                        if (!string.IsNullOrWhiteSpace(subResult))
                        {
                            if (PageBreakAfterEntry)
                            {
                                resultSubResults.Add(subResultSB.ToString());
                                subResultSB = new StringBuilder();
                            }
                            else if (!subResult.Contains(String.Format(EXPORT_CONST.PageBreak, EXPORT_CONST.PageBreakStyleNew)))
                            {
                                subResultSB.Append(new HtmlTag(EXPORT_CONST.LineBreak));
                            }
                        }
                    }
                }

                // Whatever is left in the builder becomes the last entry; when the last group
                // already closed, this entry is empty.
                resultSubResults.Add(subResultSB.ToString());
                return resultSubResults;
            }
        }

        /// <summary>
        /// Replaces each repeater's OuterHtml in the result with its expansion for the given
        /// records.
        /// </summary>
        private string BuildLalbes(List<IDictionary<string, object>> records, IList<FormRepeater> repeaters, string result, HtmlDocument htmlDoc)
        {
            foreach (var formRepeater in repeaters)
            {
                var childrents = formRepeater.Childrent.OfType<FormRepeater>().ToList();
                var items = formRepeater.Childrent.Where(x => !(x is FormRepeater)).ToList();
                if (childrents.Any())
                {
                    // A repeater holding other repeaters is treated as a nested container. Its
                    // inner HTML is grouped again over the same records, and the pieces are joined
                    // without separators.
                    var subResult = GenerateDocument(formRepeater.InnerHtml, items, childrents, records, true, htmlDoc);
                    result = result.Replace(formRepeater.OuterHtml, string.Join(string.Empty, subResult));
                }
                else
                {
                    // Leaf repeater: its inner HTML is rendered once per record, in record order.
                    var subResult = Enumerable.Range(0, records.Count).Select(x => string.Empty).ToList();
                    for (int i = 0; i < records.Count; i++)
                    {
                        var record = records[i];
                        var content = BuildForm(Data, record, ReportPartForm, Context, htmlDoc, SubReportLevel, formRepeater.InnerHtml);
                        subResult[i] = content;
                    }

                    // If the repeater already carries new-page-break markup, the rows are joined
                    // directly with no separator.
                    if (formRepeater.OuterHtml.Contains(String.Format(EXPORT_CONST.PageBreak, EXPORT_CONST.PageBreakStyleNew)))
                    {
                        result = result.Replace(formRepeater.OuterHtml, string.Join(string.Empty, subResult));
                    }
                    else
                    {
                        // Otherwise rows are joined with auto page-break markup and wrapped in the
                        // outer div format that uses the same auto style.
                        result = result.Replace(formRepeater.OuterHtml,
                            String.Format(EXPORT_CONST.DivouterHtmlFormat,
                            string.Join(String.Format(EXPORT_CONST.HtmlBreakMarkup, EXPORT_CONST.PageBreakStyleAuto), subResult), EXPORT_CONST.PageBreakStyleAuto));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Must run after ReportPartForm and FieldsStyle are set. It loads the record and mapping
        /// state and parses the template into the element lists the other methods use.
        /// </summary>
        private void Init(ExportData data, ExportContext context, int subReportLevel)
        {
            keyValuePairs = new Dictionary<string, string>();
            Context = context;
            Data = data;
            SubReportLevel = subReportLevel;
            PageBreakAfterEntry = data.GetPageBreakAfterEachEntry();
            Records = data.Data.Records;
            FieldsMapping = data.Data.FieldsMapping;
            FieldNames = new Dictionary<string, string>();
            FieldsMapping.ForEach(x =>
            {
                var columnName = x.GetColumnName();
                var alias = x.GetAlias();
                // When aliases repeat, the first column name is kept, in both this map and
                // keyValuePairs.
                if (!FieldNames.ContainsKey(alias))
                {
                    FieldNames.Add(alias, columnName);
                }
                if (!keyValuePairs.ContainsKey(alias))
                {
                    keyValuePairs.Add(alias, string.Format("{0}", columnName));
                }
            });
            // Spaced span tags are rewritten as normal tags before parsing, so they read as span
            // elements rather than text.
            var content = ReportPartForm.HtmlContent.Replace("< span", "<span")
                .Replace(@"< / span>", "</span>");
            var doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(content);
            // The template text and the element OuterHtml strings come from the same parse. The
            // later Replace calls rely on those strings appearing unchanged in the template.
            HtmlContent = doc.DocumentNode.OuterHtml;
            AllFormElements = ExportHelper.GetFormElements(doc.DocumentNode);
            NoneRepeatedElements = ExportHelper.GetNoneRepeater(doc.DocumentNode, FieldsMapping, new FormRepeater());
            RepeaterElements = ExportHelper.GetRepeaters(doc.DocumentNode, FieldsMapping, null);
            // Updates the styles built in Build from the template's field elements.
            ExportHelper.UpdateFieldsStyleForm(FieldsStyle, AllFormElements.OfType<FormField>().ToList());
        }
    }
}
