/*
 * Renders a report form part as HTML by filling its stored HTML template with record values. Build
 * deserializes the form definition and computes field styles, then calls PrepareData, which parses
 * the template and stores in instance state the form elements, repeaters and alias maps that the
 * other methods read. With no records, only embedded reports and smart tags are filled. With
 * repeaters, BuildRepeaterElements groups the records and InsertHtmlForRepeaters expands each
 * repeater once per record, recursing for nested repeaters. Otherwise the whole template is filled
 * once per record, and field values pass through BuildSubreport, which can render a nested
 * sub-report one level deeper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq.Dynamic.Core;
using HtmlAgilityPack;
using HtmlTags;
using MelsaLor.Resource;
using HtmlDocument = HtmlTags.HtmlDocument;

namespace MelsaLor.Exporting.Html.Builder
{
	public class HtmlFormBuilder : HtmlPartBuilder
	{
		/// <summary>
		/// Per-call state written by Build and PrepareData. Each Build call reassigns it, so an
		/// instance holds the state of its latest call only.
		/// </summary>
		private Dictionary<string, string> _fieldToAliasNames;
		private List<Element> _subReportElements;
		private ExportData Data { get; set; }
		private List<object> FieldsMappings { get; set; }
		private string HtmlContent { get; set; }
		private List<FormElement> NoneRepeatedElements { get; set; }
		private List<FormRepeater> RepeaterElements { get; set; }
		private ReportPartForm ReportPartForm { get; set; }
		private Dictionary<string, string> FieldNames { get; set; }
		private List<IDictionary<string, object>> Records { get; set; }
		private ExportContext Context { get; set; }
		private int SubReportLevel { get; set; }
		private List<FormElement> AllFormElements { get; set; }
		private bool PageBreakAfterEachEntry { get; set; }
		private List<FieldStyle> FieldsStyles { get; set; }

		public HtmlFormBuilder()
		{
			
		}

		public override List<HtmlTag> Build(ExportData data, ExportContext context, int subReportLevel = 0, HtmlDocument htmlDocument = null)
		{
			var tags = new List<HtmlTag>();

			// A null definition returns an empty list, without the title and description tags.
			ReportPartForm = JsonConvert.DeserializeObject<ReportPartForm>(data.Definition.PartContent);
			if (ReportPartForm == null)
			{
				return tags;
			}

			// Styles are computed for both column and separator elements, all placed in the
			// "divContent" container.
			var pageHoverElements = ReportPartForm.Columns.Elements.Concat(ReportPartForm.Separators.Elements).ToList();

			FieldsStyles = new List<FieldStyle>();
			foreach (var item in pageHoverElements)
			{
				var fieldStyle = ExportHelper.GetFieldStyleForm(item, "divContent", item.Position);
				FieldsStyles.Add(fieldStyle);
			}

			var pageBreakAfterEachEntry = ExportHelper.GetPageBreakAfterEachEntry(data);

			_subReportElements = ExportHelper.GetSubReportElements(new[] { pageHoverElements });

			// This call must follow the two assignments above. PrepareData reads ReportPartForm's
			// template and updates the FieldsStyles entries already created from the form's
			// fields.
			PrepareData(data, context, subReportLevel);

			var divContent = new HtmlTag("div").Name("Main");
			
			//column title and description
			tags.AddRange(BuildTitleDescription(ReportPartForm));
			//end column title and description

			if (data.Data.Records.Count == 0)
			{
				// A null record skips field filling, so only embedded reports and smart tags are
				// resolved in the template.
				var htmlStr = BuildHtmlForNoData(data, null, ReportPartForm, context, htmlDocument, subReportLevel, HtmlContent);
				divContent.AppendHtml(htmlStr);
			}
			else if (RepeaterElements.Any())
			{
				var htmlStr = BuildRepeaterElements(HtmlContent, NoneRepeatedElements, RepeaterElements, Records, true, htmlDocument);
				divContent.AppendHtml(htmlStr);
			}
			else
			{
				// Without repeaters the full template is repeated per record: three records
				// produce three filled copies, each optionally followed by a page break.
				foreach (var record in data.Data.Records)
				{
					var htmlStr = BuildHtmlForNoData(data, record, ReportPartForm, context, htmlDocument, subReportLevel, HtmlContent);

					divContent.AppendHtml(htmlStr);
					if (pageBreakAfterEachEntry)
					{
						divContent.Append(HtmlBuilderHelper.CreateBreakPage());
					}
				}
			}

			tags.Add(divContent);
			return tags;
		}
		
		/// <summary>
		/// Fills a template fragment in three passes: fields from the record (when one is given),
		/// then embedded reports, then smart tags. Later passes work on the output of earlier ones.
		/// </summary>
		private string BuildHtmlForNoData(ExportData data, IDictionary<string, object> record, ReportPartForm reportPartForm, ExportContext context, HtmlDocument htmlDocument, int subReportLevel, string curHtmlContent)
		{
			var html = curHtmlContent;

			if (record != null)
			{
				var allElements = AllFormElements.OfType<FormField>().ToList();
				// BuildSubreport is passed as the callback that turns each field value into
				// markup.
				html = HtmlBuilderHelper.BuildField(data.Data.FieldsMapping, record, reportPartForm, context.Setting, subReportLevel, html, htmlDocument, allElements, FieldsStyles, BuildSubreport);
			}

			html = HtmlBuilderHelper.BuildEmbeddedReport(reportPartForm, data.EmbeddedReportContents, context, htmlDocument, subReportLevel, html);

			var smartTags =  AllFormElements.Where(x => x is FormSmartTag).ToList();
			html = HtmlBuilderHelper.BuildSmartTag(data, record, html, smartTags, FieldsStyles);

			return html;
		}

		/// <summary>
		/// A form field's content: its sub-report, built one level deeper, when the field has one
		/// that exports; otherwise its formatted value.
		/// </summary>
		private string BuildSubreport(ReportPartForm reportPartForm, ExportSetting setting, int subReportLevel, string fieldAlias, dynamic value,
			IDictionary<string, object> record, List<object> fieldsMapping, HtmlDocument htmlDocument)
		{
			// A field with no matching style is written as a plain string, without a span or
			// sub-report.
			var fieldStyle = FieldsStyles.FirstOrDefault(s => s.Name == fieldAlias);
			if (fieldStyle == null)
			{
				return ExportHelper.GetValueAsString((object)value);
			}
			var subReportSetting = ExportHelper.GetSubReport(_subReportElements, fieldAlias);
			// The parent part id falls back to Guid.Empty when the definition has none. A null
			// context here means the field has no sub-report to export.
			ExportContext subContext = subReportSetting == null ? null
				: ExportHelper.GetSubExportContext(setting, subReportSetting, record, fieldsMapping, subReportLevel,
					Data.Definition.ReportPartId ?? Guid.Empty, fieldStyle.ContainerName, fieldStyle.Position);
			if (subContext == null)
			{
				return BuildValue((object)value, record, fieldStyle);
			}
			// Each part of the sub-report is rendered by a fresh HtmlBuilder at subReportLevel + 1
			// and collected into one div.
			var container = new HtmlTag("div");
			foreach (var part in subContext.Data)
			{
				container.Append(new HtmlBuilder().BuildReportPartContent(part, subContext, subReportLevel + 1, htmlDocument));
			}
			return container.ToString();
		}

		/// <summary>
		/// Produces a span whose text is the formatted value, with an inline style from the field
		/// style. When a url is given, a link wraps the text instead and no style is applied.
		/// </summary>
		private string BuildValue(object value, IDictionary<string, object> record, FieldStyle fieldStyle, string url = null)
        {
            var alias = ExportHelper.GetRecordValue(fieldStyle.Name, record, _fieldToAliasNames);
            var result = ExportHelper.BuildValue(value, fieldStyle, alias);

            if (!string.IsNullOrEmpty(url))
            {
                return new LinkTag(result, url).ToHtmlString();
            }

            var spanTag = new HtmlTag("span");
            var style = HtmlBuilderHelper.BuildFieldStyle(fieldStyle, value, alias);
            spanTag.Text(result);
            spanTag.Attr("style", style);

            return spanTag.ToString();
        }

		
		/// <summary>
		/// Fills template x for one level of repeaters. Records are grouped on the non-repeating
		/// columns, and the template is emitted once per group. With records for customers A, A and
		/// B grouped by customer, two blocks result, whose repeaters hold two rows and one row.
		/// </summary>
		private string BuildRepeaterElements(string x, List<FormElement> allFormElements, List<FormRepeater> repeaters, List<IDictionary<string, object>> records, bool isFirstTable, HtmlDocument htmlDocument)
		{
			var localHtmlContent = x;
			// Aliases of repeating elements are excluded from the grouping columns, so only fields
			// outside the repeaters define a group.
			var htmlElements = allFormElements.Where(e => !e.IsFormRepeating).ToList();
			var ignoreFields = allFormElements.Except(htmlElements).Select(e => e.FieldAlias).ToList();

			var columns = ExportHelper.GetColumnNames(FieldsMappings, ignoreFields);
			

			var scriptContents = new StringBuilder();
			if (!columns.Any())
			{
				// With no columns to group on, the whole record set feeds the repeaters once.
				// Smart tags then use only the first of these records.
				localHtmlContent = InsertHtmlForRepeaters(records, repeaters, localHtmlContent, htmlDocument);
				localHtmlContent = HtmlBuilderHelper.BuildEmbeddedReport(ReportPartForm, Data.EmbeddedReportContents, Context, htmlDocument, SubReportLevel, localHtmlContent);
				if (htmlElements.Any())
				{
					localHtmlContent = HtmlBuilderHelper.BuildSmartTag(Data, records.First(), localHtmlContent,htmlElements, FieldsStyles);
				}
				return localHtmlContent;
			}

			var groupByStatement = ExportHelper.BuildGroupByStatement(columns);
			// The group key is a dynamic LINQ expression built from the column names, and each
			// group holds the whole record dictionaries.
			var groups = records.AsQueryable().GroupBy(groupByStatement, "it");
			foreach (IGrouping<object, IDictionary<string, object>> grouping in groups)
			{
				// Each group starts from a fresh copy of the template, so replacements for one
				// group never leak into the next.
				var localGroupHTML = x;
				var groupingRecords = grouping.ToList();
				for (var i = 0; i < columns.Count; i++)
				{
					// FirstOrDefault returns null when no element has this alias, and such a
					// column has no markup to fill here.
					var htmlElement = allFormElements.FirstOrDefault(e => e.FieldAlias == columns[i]);
					if (htmlElement == null)
					{
						continue;
					}
					// Non-repeating fields take the group's first record, since every record in a
					// group shares these column values.
					var htmlStr = BuildHtmlForNoData(Data, groupingRecords.First(), ReportPartForm, Context, htmlDocument, SubReportLevel, htmlElement.OuterHtml);
					localGroupHTML = localGroupHTML.Replace(htmlElement.OuterHtml, htmlStr);
				}

				// Groups are never empty, so the First calls on groupingRecords always have a
				// record.
				localGroupHTML = InsertHtmlForRepeaters(groupingRecords, repeaters, localGroupHTML, htmlDocument);
				localGroupHTML = HtmlBuilderHelper.BuildEmbeddedReport(ReportPartForm, Data.EmbeddedReportContents, Context, htmlDocument, SubReportLevel, localGroupHTML);
				if (htmlElements.Any())
				{
					localGroupHTML = HtmlBuilderHelper.BuildSmartTag(Data, groupingRecords.First(), localGroupHTML, htmlElements, FieldsStyles);
				}
				scriptContents.Append(localGroupHTML);
				// Separators are added only at the top level and only after non-blank output. It
				// is a page break when requested, otherwise a br unless the block already contains
				// the table div.
				if (isFirstTable && !string.IsNullOrWhiteSpace(localGroupHTML))
				{
					if (PageBreakAfterEachEntry)
					{
						scriptContents.Append(HtmlBuilderHelper.CreateBreakPage());
					}
					else if (!localGroupHTML.Contains(string.Format(FormatString.CreateDIVPrefix, ElementCommon.HtmlTableClassName)))
					{
						scriptContents.Append(new HtmlTag("br"));
					}
				}
			}
			return scriptContents.ToString();
		}

		private string InsertHtmlForRepeaters(List<IDictionary<string, object>> records, IList<FormRepeater> repeaters, string htmlContent, HtmlDocument htmlDocument)
		{
			foreach (var repeater in repeaters)
			{
				// Child repeaters are handled recursively; the remaining non-repeater children
				// supply the fields filled at that nested level.
				var childRepeaters = repeater.Childrent.OfType<FormRepeater>().ToList();
				var allChildrenElements = repeater.Childrent.Where(e => !HtmlBuilderHelper.IsRepeaterTypeTag(e.TagName)).ToList();

				if (childRepeaters.Any())
				{
					//if repeater has its own child repeaters
					var innerHtml = BuildRepeaterElements(repeater.InnerHtml, allChildrenElements, childRepeaters, records, false, htmlDocument);
					htmlContent = htmlContent.Replace(repeater.OuterHtml, innerHtml);
				}
				else
				{
					// One slot per record, each later overwritten with the inner HTML filled from
					// that record.
					var childTags = Enumerable.Range(0, records.Count).Select(a => repeater.InnerHtml).ToList();

					for (var j = 0; j < records.Count; j++)
					{
						var record = records[j];
						var htmlStr = BuildHtmlForNoData(Data, record, ReportPartForm, Context, htmlDocument, SubReportLevel, repeater.InnerHtml);
						childTags[j] = htmlStr;
					}
					// Markup already inside the table div gets the filled rows joined directly.
					// Otherwise they are wrapped in a table-row format, with a separator between
					// rows.
					if (repeater.OuterHtml.Contains(string.Format(FormatString.CreateDIVPrefix, ElementCommon.HtmlTableClassName)))
					{
						// String Replace substitutes every occurrence of the repeater's outer HTML
						// in the content.
						htmlContent = htmlContent.Replace(repeater.OuterHtml, string.Join(string.Empty, childTags));
					}
					else
					{
						htmlContent = htmlContent.Replace(repeater.OuterHtml, string.Format(FormatString.CreateTableTRTag, string.Join(string.Format(FormatString.SplitHTML, ElementCommon.HtmlTableTrClassName), childTags), ElementCommon.HtmlTableTrClassName));
					}
				}
			}

			return htmlContent;
		}

		private void PrepareData(ExportData data, ExportContext context, int subReportLevel)
		{
			Context = context;
			Data = data;
			SubReportLevel = subReportLevel;
			PageBreakAfterEachEntry = ExportHelper.GetPageBreakAfterEachEntry(data);

			Records = data.Data.Records;
			FieldsMappings = data.Data.FieldsMapping;

			FieldNames = new Dictionary<string, string>();
			_fieldToAliasNames = new Dictionary<string, string>();

			// The first mapping for a column name wins; later duplicates of that name are ignored
			// in both maps.
			FieldsMappings.ForEach(x =>
			{
                var fieldName = x.GetColumnName();
                
				if (!FieldNames.ContainsKey(fieldName))
				{
					FieldNames.Add(fieldName, x.GetAlias());
				}

				if (!_fieldToAliasNames.ContainsKey(fieldName))
				{
					_fieldToAliasNames.Add(fieldName, x.GetAlias());
				}
			});

			// Escaped sequences stored in the template are restored before parsing.
			var rpForm = ReportPartForm.HtmlContent
                .Replace(FormatString.ReplaceBackSlashTag, FormatString.ReplaceBackSlashContent)
                .Replace(FormatString.ReplaceLTTag, FormatString.ReplaceLTContent);

            HtmlAgilityPack.HtmlDocument htmlDoc = new HtmlAgilityPack.HtmlDocument();
			htmlDoc.LoadHtml(rpForm);

			// The template is taken from the parsed DOM, not the raw string, so that the OuterHtml
			// of elements found in the same DOM matches it text for text when the Replace calls
			// run.
			HtmlContent = htmlDoc.DocumentNode.OuterHtml;

			AllFormElements = ExportHelper.GetFormElements(htmlDoc.DocumentNode);

			// A new empty FormRepeater is passed for non-repeated elements and null for repeaters.
			// The results feed the branch choice in Build and the grouping columns in
			// BuildRepeaterElements.
			NoneRepeatedElements = ExportHelper.GetNoneRepeater(htmlDoc.DocumentNode, FieldsMappings, new FormRepeater());
			RepeaterElements = ExportHelper.GetRepeaters(htmlDoc.DocumentNode, FieldsMappings, null);
			
			ExportHelper.UpdateFieldsStyleForm(FieldsStyles, AllFormElements.OfType<FormField>().ToList());
		}
	}
}
