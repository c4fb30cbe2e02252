/*
 * Turns a grid part's export data into HTML tags. BuildGrid first calls InitializeFromExportData,
 * which deserializes the part definition, fills the builder's shared fields (element lists,
 * mappings, totals, percentage fields) and then runs SetUpStyles. Only after that are the table or
 * separator groups and the grand-total row drawn, so the drawing methods depend on that state.
 * SetUpStyles writes per-field classes and table-scoped rules into the page's style block when a
 * document is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using HtmlTags;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Utility;
using MelsaLor.Framework.Models.ReportDesigner;
using Newtonsoft.Json;

namespace MelsaLor.Exporting.Html.Builder
{
    public abstract partial class BaseHtmlGridBuilder
    {
        /// <summary>
        /// Builds a grid part: its records grouped by the separators (or one table without any),
        /// then its grand totals.
        /// </summary>
        public List<HtmlTag> BuildGrid(ExportData data, ExportSetting setting, int subReportLevel = 0, HtmlDocument htmlDocument = null)
        {
            // Must run first: every drawing call below reads the fields it sets.
            InitializeFromExportData(data, setting, subReportLevel, htmlDocument);
            var tags = new List<HtmlTag>();
            var records = data.Data.Records;
            // Separator grouping is used only when records exist; with no records the plain table
            // path still runs, on the empty list.
            if (Separators.Count > 0 && records.Count > 0)
            {
                tags.AddRange(BuildTableWithSeparators(records));
            }
            else
            {
                tags.AddRange(BuildTable(records));
            }
            // No grand-total row is drawn for an empty part, even when totals were computed.
            if (GrandTotalValues.Count > 0 && records.Count > 0)
            {
                tags.Add(DrawGrandTotal(GrandTotalValues));
            }
            return tags;
        }

        /// <summary>
        /// Reads the grid's elements, mappings and totals from the export data, as the Word and
        /// Excel grid builders do, then gives each field a pair of CSS classes (header and data)
        /// and puts them, with the table's borders and backgrounds, in the page's style.
        /// </summary>
        private void InitializeFromExportData(ExportData data, ExportSetting setting, int subReportLevel, HtmlDocument htmlDocument)
        {
            // PartContent holds the grid definition as JSON, and all element lists, properties and
            // separators below come from it.
            ReportPartGrid = JsonConvert.DeserializeObject<ReportPartGrid>(data.Definition.PartContent);
            ReportProperties = ReportPartGrid.Properties;
            ReportPartId = data.Definition.ReportPartId ?? Guid.Empty;
            // Displayable elements are sorted by Position, so field styles are generated in
            // designer order.
            ColumnElements = ReportPartGrid.Columns.GetDisplayableElements().OrderBy(e => e.Position).ToList();
            RowElements = ReportPartGrid.Rows.GetDisplayableElements().OrderBy(e => e.Position).ToList();
            ValueElements = ReportPartGrid.Values.GetDisplayableElements().OrderBy(e => e.Position).ToList();
            Separators = ReportPartGrid.Separators.Elements;
            // True only when the key exists and its value converts to true; a missing key gives
            // false.
            AddSideTotal = ReportPartGrid.Columns.Properties.ContainsKey(ExportDataProperty.AddSideTotal)
                && Convert.ToBoolean(ReportPartGrid.Columns.Properties[ExportDataProperty.AddSideTotal]);
            RowExpanders = ReportPartGrid.UseRowExpander;
            GridSeparatorStyle = ReportPartGrid.SeparatorStyle ?? string.Empty;
            FieldsMapping = data.Data.FieldsMapping;
            SubTotalMapping = data.Data.SubTotalMapping;
            SideTotalMapping = data.Data.SideTotalMapping;
            GrandTotalValues = ExportHelper.GetGrandTotalValues(data.Data);
            SubReportLevel = subReportLevel;
            SubReportElements = ExportHelper.GetSubReportElements(RowElements, ColumnElements, ValueElements, Separators);
            ExportSetting = setting;
            HtmlDocument = htmlDocument;
            // The page-break flag is read from a one-item array holding just this part.
            IsPageBreak = ExportHelper.CheckPageBreakAfterSeparator(new[] { data });
            // The drill-down grid's fields, read as the Word drill-down table reads them.
            SeparatedFields = Separators.Select(e => e.Field).ToList();
            GroupingFields = ReportPartGrid.GetGroupingFields(true, false);
            CalculatedFields = ReportPartGrid.GetCalculatedFields();
            // Each field reads its percent value from its percentage-of field's column when it has
            // one, otherwise from its own column.
            PercentageFields = new Dictionary<string, string>();
            foreach (dynamic column in FieldsMapping)
            {
                var mapping = column as IDictionary<string, object>;
                // Entries that are not dictionaries, or that carry a PercentageOfField key, go to
                // CheckPercentTypeExport and get no entry here.
                if (mapping == null || mapping.ContainsKey("PercentageOfField"))
                {
                    CheckPercentTypeExport(column);
                    continue;
                }
                string alias = column.FieldNameAlias;
                // The first mapping with a given alias wins; later duplicates are ignored rather
                // than throwing from Add.
                if (!PercentageFields.ContainsKey(alias))
                {
                    PercentageFields.Add(alias, ExportHelper.GetColumnName(FieldsMapping, alias));
                }
            }

            // SetUpStyles runs last, after every field it reads has been set above.
            AdditionalInitialize();
            GetReportProperties();
            SetUpStyles();
        }

        private void SetUpStyles()
        {
            StyleDefinitions = new List<HtmlStyleDefinition>();
            var classStyle = new StringBuilder();
            var properties = ReportPartGrid.Properties;
            // Column, row and value fields pass true; rows also pass RowExpanders to the style
            // lookup.
            ColumnElements.ForEach(e => UpdateAdditionalStyles(ExportHelper.GetFieldStyle(e, properties, ExportDataProperty.ColumnContainer, e.Position), true, classStyle));
            RowElements.ForEach(e => UpdateAdditionalStyles(ExportHelper.GetFieldStyle(e, properties, ExportDataProperty.RowContainer, e.Position, false, RowExpanders), true, classStyle));
            ValueElements.ForEach(e => UpdateAdditionalStyles(ExportHelper.GetFieldStyle(e, properties, ExportDataProperty.ValueContainer, e.Position), true, classStyle));
            // Separators pass false, unlike the other containers.
            Separators.ForEach(e => UpdateAdditionalStyles(ExportHelper.GetFieldStyle(e, properties, ExportDataProperty.SeparatorContainer, e.Position), false, classStyle));
            // The grid-wide style, kept under the empty name.
            UpdateAdditionalStyles(ExportHelper.GetFieldStyleHeader(properties), true, classStyle);

            // A random 10-character class name scopes the border, table-property and
            // alternating-background rules to this table's class.
            TableClassName = StringHelper.RandomString(10);
            classStyle.Append(HtmlBuilderHelper.CreateTableBorder(properties, TableClassName));
            classStyle.Append(string.Format(".{0} {{{1}}}", TableClassName, HtmlBuilderHelper.CreateTableProperties(properties)));
            // The horizontal builder and the presence of a column group change how alternating
            // backgrounds are generated.
            classStyle.Append(HtmlBuilderHelper.CreateTableAlternativeBackground(AlternatingColumn, AlternatingRow, TableClassName,
                this is HtmlHorizontalGridBuilder, ExportHelper.HasColumnGroup(ColumnElements), AlternativeBackgroundColor));
            // Without an HtmlDocument the CSS is built but not added anywhere.
            HtmlDocument?.AddStyle(classStyle.ToString());
        }
    }
}
