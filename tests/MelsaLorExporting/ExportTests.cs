/*
 * Exercises the export providers (CSV, JSON, HTML, Word, XML) and a few export helpers. Context
 * builds a one-column grid whose JSON part content and FusionResult are filled with the given
 * records. GridContext then splices in the grid, table and column settings that the HTML and Word
 * builders read. Each test edits that JSON by string insertion or replacement before exporting, so
 * the edits depend on the exact text Context writes. Export loads providers from the Mef folder
 * under the test's base directory and returns the whole output as text.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.IO;
using System.Xml.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using MelsaLor.Core;
using MelsaLor.Exporting;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Tests.MelsaLorExporting
{
    public class ExportTests
    {
        /// <summary>
        /// Records are passed as they are; with none, Records stays empty and the part has only its
        /// header.
        /// </summary>
        private static ExportContext Context(params IDictionary<string, object>[] records)
        {
            // The field mapping is a dynamic object carrying the alias, column and field name
            // members.
            dynamic mapping = new ExpandoObject();
            mapping.FieldNameAlias = "CustomerName";
            // Alias, column and field share one name: the exporters read records by each of them.
            mapping.ColumnName = "CustomerName";
            mapping.FieldName = "CustomerName";
            // The result holds that one mapping and the given records, in their given order.
            var result = new FusionResult();
            result.FieldsMapping.Add(mapping);
            result.Records.AddRange(records);
            // One grid column named CustomerName, a visible String field whose display name
            // "Customer" is the header that the CSV and JSON exports write.
            string content = "{\"type\":\"" + ReportPartTypes.Grid + "\",\"columns\":{\"elements\":[{\"name\":\"CustomerName\",\"field\":{\"dataFieldType\":\"String\"},\"properties\":{"
                + "\"fieldItemVisible\":true,\"displayName\":\"Customer\",\"designerOptions\":{},"
                + "\"conditionalFormatting\":{\"formattingOptions\":{}}}}]}}";
            // One part only. Setting stays unset here; GridContext adds it.
            return new ExportContext
            {
                Data = new List<ExportData>
                {
                    new ExportData { Definition = new ExportDefinition { PartType = ReportPartTypes.Grid, PartContent = content }, Data = result }
                }
            };
        }

        // The test host's BaseDirectory has no trailing separator, so the default "Mef" path would be a sibling.
        private static string Export(ExportType type, ExportContext context)
        {
            // Both the factory and the export stream are disposed when the block ends.
            using (var factory = new ExtensibilityFactory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Mef")))
            using (var stream = factory.GetExportProvider(type).Export(context))
            {
                // The whole export is read as text before the stream and the factory are disposed.
                return new StreamReader(stream).ReadToEnd();
            }
        }

        /// <summary>
        /// The value's comma must stay inside one quoted field rather than split the record.
        /// </summary>
        [Fact]
        public void Csv_export_writes_header_and_record_values()
        {
            string text = Export(ExportType.Csv, Context(new Dictionary<string, object> { { "CustomerName", "Acme, Inc." } }));
            Assert.Contains("\"Customer\"", text);
            Assert.Contains("\"Acme, Inc.\"", text);
        }

        /// <summary>
        /// Keys use the display name, and the value's inner quotes come back escaped as \".
        /// </summary>
        [Fact]
        public void Json_export_writes_display_name_and_value()
        {
            string text = Export(ExportType.Json, Context(new Dictionary<string, object> { { "CustomerName", "Acme \"Q\"" } }));
            Assert.Contains("\"Customer\":\"Acme \\\"Q\\\"\"", text);
        }

        /// <summary>
        /// The outer array holds one entry per part and the inner array one object per record, in
        /// input order.
        /// </summary>
        [Fact]
        public void Json_export_is_a_list_of_parts_each_a_list_of_records()
        {
            var parts = JArray.Parse(Export(ExportType.Json, Context(
                new Dictionary<string, object> { { "CustomerName", "Acme" } },
                new Dictionary<string, object> { { "CustomerName", "Beta" } })));
            Assert.Equal(new[] { "Acme", "Beta" }, parts.Single().Select(r => (string)r["Customer"]));
        }

        // A vertical grid, with the table, font and header settings the grid builders read.
        private static ExportContext GridContext(params IDictionary<string, object>[] records)
        {
            // Starts from Context and adds an ExportSetting, which the grid builders need.
            var context = Context(records);
            context.Setting = new ExportSetting();
            // Inserting at index 1 places grid-level "properties" right after the root's opening
            // brace. The inserted text ends with a comma, so the old first member "type" follows.
            context.Data[0].Definition.PartContent = context.Data[0].Definition.PartContent.Insert(1,
                "\"properties\":{\"generalInfo\":{\"view\":\"" + GridStyle.Vertical + "\"},"
                + "\"AlternatingColumn\":{\"value\":false},\"AlternatingRow\":{\"value\":false},\"div\":{},"
                + "\"fontSize\":{\"dataCells\":{\"fontsize\":12}},\"elementData\":{\"elementData\":{}},\"pivotColumnsPerExportedPage\":{},"
                + "\"table\":{\"backgroundColor\":\"#ffffff\",\"border\":{\"top\":{},\"bottom\":{},\"left\":{},\"right\":{},\"horizontal\":{},\"vertical\":{}}},"
                + "\"transformProperties\":{\"hAlignment\":\"left\",\"headerProperties\":{}}},");
            // "fieldItemVisible":true, occurs once, inside the one column element, so this adds
            // the element-level settings there. The second Replace adds subtotal and grand total
            // formatting beside formattingOptions.
            context.Data[0].Definition.PartContent = context.Data[0].Definition.PartContent.Replace("\"fieldItemVisible\":true,",
                "\"fieldItemVisible\":true,\"Report\":{\"Id\":{}},\"properties\":{\"navigation\":{}},"
                + "\"elementData\":{\"elementData\":{}},\"styleData\":{\"elementData\":{}},\"FieldAliasGroup\":{\"columnGroup\":\"\"},")
                .Replace("\"formattingOptions\":{}", "\"formattingOptions\":{},\"subTotalDataFormatting\":{},\"grandTotalDataFormatting\":{}");
            return context;
        }

        /// <summary>
        /// The ampersand must appear HTML-encoded in the output.
        /// </summary>
        [Fact]
        public void Html_export_draws_a_table_with_the_field_value()
        {
            string html = Export(ExportType.Html, GridContext(new Dictionary<string, object> { { "CustomerName", "Acme & Co" } }));
            Assert.Contains("<table", html);
            Assert.Contains("Acme &amp; Co", html);
        }

        /// <summary>The text of every table cell of a Word export of a one-column grid.</summary>
        private static string[] WordTableCells(string value, string columnGroup)
        {
            // The column group defaults to an empty string from GridContext. It is replaced here
            // with the caller's value, so an empty argument leaves the column ungrouped.
            var context = GridContext(new Dictionary<string, object> { { "CustomerName", value } });
            // Word draws the part's title and description above its table.
            context.Data[0].Definition.PartContent = context.Data[0].Definition.PartContent.Insert(1,
                "\"title\":{\"text\":\"Customers\",\"settings\":{}},\"description\":{\"text\":\"All customers\",\"settings\":{}},")
                // Word reads the table's colours and borders from the grid's "div" settings.
                .Replace("\"div\":{}", "\"div\":{\"BackColor\":\"FFFFFF\",\"BorderAttributes\":{\"top\":{},\"bottom\":{},\"left\":{},\"right\":{},\"horizontal\":{},\"vertical\":{}}}")
                .Replace("\"columnGroup\":\"\"", "\"columnGroup\":\"" + columnGroup + "\"");
            // The cells carry the report's and the part's ids (for their links).
            context.Setting.MasterReportId = Guid.NewGuid();
            // Both ids are set, because the cells carry them.
            context.Data[0].Definition.ReportPartId = Guid.NewGuid();
            using (var factory = new ExtensibilityFactory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Mef")))
            using (var stream = factory.GetExportProvider(ExportType.Word).Export(context))
            using (var document = WordprocessingDocument.Open(stream, false))
            {
                // Cells from every table in the body, in document order. InnerText joins all the
                // runs of a cell.
                return document.MainDocumentPart.Document.Body.Descendants<Table>().SelectMany(t => t.Descendants<TableCell>()).Select(c => c.InnerText).ToArray();
            }
        }

        /// <summary>
        /// The header cell shows the column name CustomerName, not the display name.
        /// </summary>
        [Fact]
        public void Word_export_writes_a_document_whose_table_holds_the_field_value()
        {
            // A header row with the column's name, then the record's row.
            Assert.Equal(new[] { "CustomerName", "Acme & Co" }, WordTableCells("Acme & Co", string.Empty));
        }

        [Fact]
        public void Word_export_of_a_grid_with_a_one_pixel_table_border_holds_the_field_value()
        {
            // Built the same way as WordTableCells, except that the top border is solid, 1 wide
            // and black, and the column group stays empty.
            var context = GridContext(new Dictionary<string, object> { { "CustomerName", "Acme" } });
            context.Data[0].Definition.PartContent = context.Data[0].Definition.PartContent.Insert(1,
                "\"title\":{\"text\":\"Customers\",\"settings\":{}},\"description\":{\"text\":\"All customers\",\"settings\":{}},")
                .Replace("\"div\":{}", "\"div\":{\"BackColor\":\"FFFFFF\",\"BorderAttributes\":{\"top\":{\"BorderStyle\":\"solid\",\"Width\":\"1\",\"Color\":\"000000\"},"
                + "\"bottom\":{},\"left\":{},\"right\":{},\"horizontal\":{},\"vertical\":{}}}");
            context.Setting.MasterReportId = Guid.NewGuid();
            context.Data[0].Definition.ReportPartId = Guid.NewGuid();
            using (var factory = new ExtensibilityFactory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Mef")))
            using (var stream = factory.GetExportProvider(ExportType.Word).Export(context))
            using (var document = WordprocessingDocument.Open(stream, false))
            {
                // Expected: the same header and value cells as with no border.
                var cells = document.MainDocumentPart.Document.Body.Descendants<Table>().SelectMany(t => t.Descendants<TableCell>()).Select(c => c.InnerText);
                Assert.Equal(new[] { "CustomerName", "Acme" }, cells);
            }
        }

        /// <summary>
        /// GridContext() with no records gives an empty Records list; the grid must still draw its
        /// table.
        /// </summary>
        [Fact]
        public void Html_export_of_an_empty_grid_with_a_subtotal_draws_its_table()
        {
            var context = GridContext();
            // The subtotal mapping has an empty GroupFieldLevel and its own column name.
            dynamic subTotal = new ExpandoObject();
            subTotal.FieldNameAlias = "CustomerName";
            subTotal.GroupFieldLevel = "";
            subTotal.ColumnName = "CustomerNameSubTotal";
            context.Data[0].Data.SubTotalMapping.Add(subTotal);
            Assert.Contains("<table", Export(ExportType.Html, context));
        }

        // The grid's one column element, as GridContext writes it.
        private static string ColumnElement(ExportContext context)
        {
            // The content searched here is the one built by GridContext, whose grid-level
            // insertion comes before the columns and leaves the end unchanged.
            string content = context.Data[0].Definition.PartContent;
            // Start is just after the opening bracket of the elements array.
            int start = content.IndexOf("\"columns\":{\"elements\":[") + "\"columns\":{\"elements\":[".Length;
            // The last three characters "]}}" close the elements array, the columns object and the
            // root, so what remains is the whole column element.
            return content.Substring(start, content.Length - 3 - start);
        }

        /// <summary>
        /// Two records, Acme and Beta, under a separator on the same column; each group's value
        /// must reach the HTML.
        /// </summary>
        [Fact]
        public void Html_export_of_a_grid_separated_by_its_column_draws_each_group()
        {
            var context = GridContext(new Dictionary<string, object> { { "CustomerName", "Acme" } }, new Dictionary<string, object> { { "CustomerName", "Beta" } });
            string content = context.Data[0].Definition.PartContent;
            // Inserting before the root's closing brace adds "separators" as a sibling of
            // "columns", using a copy of the column element.
            context.Data[0].Definition.PartContent = content.Insert(content.Length - 1, ",\"separators\":{\"elements\":[" + ColumnElement(context) + "]}");
            string html = Export(ExportType.Html, context);
            Assert.Contains("Acme", html);
            Assert.Contains("Beta", html);
        }

        [Fact]
        public void Html_export_of_a_grid_with_a_grand_total_draws_its_label_and_value()
        {
            // One record carries the fields and the grand total values: CustomerName_count = 1 and
            // Amount_sum = 1234.
            var context = GridContext(new Dictionary<string, object> { { "CustomerName", "Acme" }, { "Amount", 5 }, { "CustomerName_count", 1 }, { "Amount_sum", 1234 } });
            string content = context.Data[0].Definition.PartContent;
            string element = ColumnElement(context);
            // A second column, Amount, after the customer's: its total is drawn under the first column's label.
            context.Data[0].Definition.PartContent = content.Insert(content.IndexOf(element) + element.Length, "," + element.Replace("CustomerName", "Amount"));
            // The second column also needs its own field mapping.
            dynamic amount = new ExpandoObject();
            amount.FieldNameAlias = "Amount";
            amount.ColumnName = "Amount";
            amount.FieldName = "Amount";
            context.Data[0].Data.FieldsMapping.Add(amount);
            // One grand total mapping per aggregate name.
            foreach (var field in new[] { "CustomerName_count", "Amount_sum" })
            {
                dynamic total = new ExpandoObject();
                total.Name = field;
                // The report field is the part before the underscore: "CustomerName_count" gives
                // "CustomerName" and "Amount_sum" gives "Amount".
                total.ReportField = field.Split('_')[0];
                context.Data[0].Data.GrandTotalMapping.Add(total);
            }
            string html = Export(ExportType.Html, context);
            // The first column's total cell holds its label (here its name), the others their values.
            Assert.Contains(">CustomerName</div>", html);
            Assert.Contains(">1234</div>", html);
        }

        [Fact]
        public void Html_export_of_a_form_fills_its_total_and_date_smart_tags()
        {
            // A grid context with no records, whose column element is reused for the form.
            var context = GridContext();
            string element = ColumnElement(context);
            context.Data[0].Definition.PartType = ReportPartType.Form;
            // The part content is replaced wholesale by a form whose HTML holds three smart tags:
            // a subtotal, a grand total and a year-only date.
            context.Data[0].Definition.PartContent = "{\"properties\":{\"pageBreakAfterEachEntry\":false},\"columns\":{\"elements\":[" + element + "]},\"htmlContent\":"
                + "\"<p>[SubTotal(CustomerName)]</p><p>[GrandTotal(CustomerName)]</p><p>[DateTime(yyyy)]</p><table><tr><th>CustomerName</th></tr></table>\"}";
            string html = Export(ExportType.Html, context);
            // No "Total(" left means both the SubTotal and GrandTotal tags were replaced.
            Assert.DoesNotContain("Total(", html);
            // The DateTime(yyyy) tag becomes the current four-digit year.
            Assert.Contains("<p>" + DateTime.Now.Year + "</p>", html);
        }

        /// <summary>
        /// Expected cells: the group name first, then the column name, then the value.
        /// </summary>
        [Fact]
        public void Word_export_of_a_grid_with_a_column_group_draws_the_group_over_its_column()
        {
            Assert.Equal(new[] { "Names", "CustomerName", "Acme" }, WordTableCells("Acme", "Names"));
        }

        /// <summary>
        /// Exact equality: with no records, the output is only the quoted header, with nothing
        /// after it.
        /// </summary>
        [Fact]
        public void Csv_export_of_an_empty_result_set_holds_only_the_header()
        {
            string text = Export(ExportType.Csv, Context());
            Assert.Equal("\"Customer\"", text);
        }

        [Fact]
        public void Xml_export_writes_a_record_per_row_with_the_field_value()
        {
            // XDocument.Parse decodes entities, so "Acme & Co" is compared as the original text.
            var document = XDocument.Parse(Export(ExportType.XML, Context(
                new Dictionary<string, object> { { "CustomerName", "Acme & Co" } },
                new Dictionary<string, object> { { "CustomerName", "Beta" } })));
            Assert.Equal("Report", document.Root.Name.LocalName);
            // Layout read here: Report, then Records, then one Record per row, each with a Field
            // element.
            var fields = document.Root.Element("Records").Elements("Record").Select(r => r.Element("Field")).ToList();
            Assert.Equal(new[] { "Acme & Co", "Beta" }, fields.Select(f => f.Value));
            // XML names the field by its field name, CustomerName, where CSV and JSON use the
            // display name.
            Assert.Equal("CustomerName", (string)fields[0].Attribute("name"));
        }

        [Fact]
        public void Grand_totals_of_numeric_aggregates_come_back_as_text()
        {
            // A grand total mapping ties the aggregate column Amount_sum to the report field
            // Amount.
            dynamic mapping = new ExpandoObject();
            mapping.Name = "Amount_sum";
            mapping.ReportField = "Amount";
            var result = new FusionResult();
            result.GrandTotalMapping.Add(mapping);
            result.Records.Add(new Dictionary<string, object> { { "Amount_sum", 12 } });
            // The integer 12 is returned as the string "12", keyed by the report field rather than
            // by the aggregate name.
            Assert.Equal("12", ExportHelper.GetGrandTotalValues(result)["Amount"]);
        }

        [Fact]
        public void Value_rule_of_a_numeric_field_matches_an_equal_number()
        {
            // The rule's value is "5.0" and its Text is the colour that should be returned on a
            // match.
            var rules = new List<FormatRule> { new ValueRule { Value = "5.0", Text = "#ff0000" } };
            // Under "Numeric", "5" and "5.0" compare as equal numbers. As plain strings they would
            // differ.
            Assert.Equal("#ff0000", ExportHelper.GetFormattedResult("5", "Numeric", rules));
        }

        [Fact]
        public void Filter_caption_encodes_markup_between_quotes()
        {
            // The comparison value carries quotes and a "<".
            var filter = new ReportFilterField { Alias = "Name", ComparisionValue = "\"a<b\"" };
            // Item1 is the alias, a space, then the value with its quotes and "<" HTML-encoded.
            Assert.Equal("Name &quot;a&lt;b&quot;", filter.GetFilterProperties().Item1);
        }

        [Fact]
        public void Css_class_properties_stop_at_the_rule_end()
        {
            // A fresh, uniquely named temp folder holds only this test's stylesheet.
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "report.css"), "/** */ .title { color: red; }\n/** */ .body { font-size: 9px; }\n");
            var properties = new CssProvider(folder).GetClassProperties("title");
            // The folder is removed before the assertion.
            Directory.Delete(folder, true);
            // Only title's declaration is expected; body's font-size must not leak in.
            Assert.Equal(new Dictionary<string, string> { { "color", "red" } }, properties);
        }
    }
}
