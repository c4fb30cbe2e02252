/*
 * Builds the Word (Open XML) content for one report grid part: headers, separator groups, data
 * tables, grand-total rows and nested subreports. InitializeFromExportData reads the part
 * definition and data mappings. It then calls SetUpExportDocument, which registers a table style
 * and, per grid element, a header and a data paragraph style in the document's style part,
 * recording each in StyleDefinitions. BuildTableWithSeparators groups records by the separator
 * fields and recurses through BuildGroupData, emitting separator blocks and leaf tables. Leaf
 * tables and the left and right grand-total rows come from the abstract methods subclasses
 * implement. Cell building looks styles up by element name, so initialization has to have run
 * before any build method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Utility;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Logging;
using MelsaLor.Utility;
using Newtonsoft.Json;

namespace MelsaLor.Exporting.Word.Builder
{
    public abstract partial class BaseWordGridBuilder
    {
        #region Properties

        /// <summary>
        /// Dynamic mapping entries; initialization reads FieldNameAlias from each one, and grouping
        /// passes the list to ExportHelper.GetColumnNames.
        /// </summary>
        protected List<dynamic> FieldsMapping { get; private set; }

        protected List<object> SubTotalMapping { get; private set; }

        /// <summary>
        /// Elements of the grid's separator container; their names, in list order, become the
        /// grouping keys, outermost first.
        /// </summary>
        protected List<Element> Separators { get; private set; }

        /// <summary>
        /// When this text contains "single_header", BuildGroupData emits a separator block at every
        /// grouping level instead of one combined block per leaf group.
        /// </summary>
        protected string GridSeparatorStyle { get; private set; }

        /// <summary>
        /// SetUpExportDocument replaces this initial value with the color read from the grid
        /// properties.
        /// </summary>
        protected string AlternativeBackgroundColor = "#7777";

        protected readonly List<string> logCacheCustomUrl = new List<string>();

        protected ReportPartGrid ReportPartGrid { get; set; }

        protected List<object> SideTotalMapping { get; set; }

        protected List<Element> ColumnElements { get; private set; }

        protected List<Element> RowElements { get; private set; }

        protected List<Element> ValueElements { get; private set; }

        /// <summary>
        /// Set only when the column container has more than three properties; otherwise it stays
        /// false.
        /// </summary>
        protected bool AddSideTotal { get; private set; }

        /// <summary>
        /// Set only when the row container has more than three properties; SetUpExportDocument
        /// passes it into the row elements' field styles.
        /// </summary>
        protected bool RowExpanders { get; private set; }

        protected IDictionary<string, string> GrandTotalValues { get; set; }

        /// <summary>
        /// Number of empty leading cells BuildGrandRightTable puts before each label and value
        /// pair.
        /// </summary>
        protected int TotalGrandColumn { get; set; }

        /// <summary>
        /// 0 for a top-level part; nested builders are created at this level plus one.
        /// SetFixTableWidth does nothing above level 1, and page breaks after separator groups are
        /// added only at level 0.
        /// </summary>
        protected int SubReportLevel { get; set; }

        protected List<Element> SubReportElements { get; set; }

        protected ExportSetting ExportSetting { get; set; }

        public WordprocessingDocument Package { get; set; }

        protected TableRowProperties TableRowProperties { get; private set; }

        protected bool AlternatingColumn { get; private set; }

        protected bool AlternatingRow { get; private set; }

        /// <summary>
        /// One entry per column, row, value and separator element, plus one with an empty name for
        /// the grid header; lookups match on Name and take the first hit.
        /// </summary>
        protected List<WordStyleDefinition> StyleDefinitions { get; private set; }

        /// <summary>
        /// A new GUID per builder, so each builder's table style id in the shared style part is
        /// distinct.
        /// </summary>
        protected string TableStyleId { get; private set; }

        protected ExportData ExportData { get; private set; }

        private bool IsPageBreakAfterSeparator { get; set; }

        /// <summary>
        /// Keyed by field alias; initialization fills it with "n2" for each alias.
        /// </summary>
        protected Dictionary<string, string> PercentageFields { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Hook that runs after mappings and elements are loaded and before any style is
        /// registered, so overrides can read the loaded state but not StyleDefinitions.
        /// </summary>
        protected virtual void AdditionalInitialize()
        {
            
        }

        /// <summary>
        /// Caps the width of wide tables. It sums the cell widths of the last row, starting from 20
        /// and counting a cell with no width as 1. Only when the sum passes 8640 is the table width
        /// set, to the smaller of the sum and WordBuilderHelper.InchesToDxas(6). Example: three
        /// cells of 3000 give 9020, which is over 8640, so the capped value is written. The table
        /// must already hold TableProperties, because First() throws otherwise.
        /// </summary>
        protected void SetFixTableWidth(Table table)
        {
            if (SubReportLevel > 1)
            {
                return;
            }
            var mainTable = table.ChildElements.OfType<TableProperties>().First();
            var lastRow = table.ChildElements.OfType<TableRow>().LastOrDefault();
            if (lastRow != null)
            {
                double totalWidth = 20;
                foreach (var cell in lastRow.ChildElements.OfType<TableCell>())
                {
                    var col = cell.TableCellProperties?.TableCellWidth?.Width?.Value;
                    totalWidth += string.IsNullOrEmpty(col) ? 1 : Convert.ToDouble(col);
                }
                if (totalWidth > 8640)
                {
                    totalWidth = Math.Min(totalWidth, WordBuilderHelper.InchesToDxas(6));
                    mainTable.TableWidth = new TableWidth { Width = totalWidth.ToString(), Type = TableWidthUnitValues.Dxa };
                }
            }
        }

        /// <summary>
        /// Entry point for grouped output; the recursion starts with empty separator texts and
        /// styles and with the sub-group flag off.
        /// </summary>
        protected List<OpenXmlElement> BuildTableWithSeparators(
            List<IDictionary<string, object>> records, bool isRemoveHeaderForExport = false)
        {
            var separatorFieldNames = new List<string>();
            // The name order follows Separators and fixes the nesting order of the groups built
            // below.
            Separators.ForEach(s => separatorFieldNames.Add(s.Name));

            var openXmlElements = new List<OpenXmlElement>();
            var sortingNames = ExportHelper.GetColumnNames(FieldsMapping, separatorFieldNames);
            // GroupByMany returns nested GroupResult groups keyed by each separator field in turn;
            // the innermost groups hold the records.
            var pivotData = records.AsEnumerable().GroupByMany(sortingNames, separatorFieldNames);
            openXmlElements.AddRange(BuildGroupData(pivotData, new List<SeparatorText>(), false, new List<FieldStyle>(), isRemoveHeaderForExport));
            return openXmlElements;
        }

        /// <summary>
        /// Stacks the subclass's left grand-total rows above its right ones in one fixed-layout
        /// table 3750 dxa wide.
        /// </summary>
        protected virtual OpenXmlElement BuildGrandTotal(IDictionary<string, string> grandTotalValues)
        {
            var tableRows = new List<TableRow>();
            tableRows.AddRange(GetLeftGrandTotal());
            tableRows.AddRange(GetRightGrandTotal());
            var mainTableProperties = new TableProperties();
            var tableWidth = new TableWidth { Width = "3750", Type = TableWidthUnitValues.Dxa };
            var tableLayout = new TableLayout { Type = TableLayoutValues.Fixed };
            mainTableProperties.Append(new OpenXmlElement[] { tableWidth, tableLayout });
            var table = WordBuilderHelper.CreateTable();
            table.Append(new OpenXmlElement[] { mainTableProperties });
            table.Append(tableRows);
            return table;
        }

        /// <summary>
        /// Merges entries that share a Key into one row, keeping the order in which keys first
        /// appear. For example, (A,1), (B,2), (A,3) give an A row with two cells and a B row with
        /// one. FirstOrDefault returns a default pair when no key matches, which IsDefault detects.
        /// Adding to mergedItem.Value changes the list already stored in result, because the pair
        /// holds a reference to it.
        /// </summary>
        protected List<TableRow> BuildGrandLeftTable(List<KeyValuePair<string, string>> grandTotalValues, List<Element> elements)
        {
            var grandTotalRows = new List<TableRow>();
            var result = new List<KeyValuePair<string, List<KeyValuePair<string, string>>>>();
            grandTotalValues.ForEach(grandTotalValue => {
                var mergedItem = result.Where(r => r.Key == grandTotalValue.Key).FirstOrDefault();
                if (mergedItem.IsDefault())
                {
                    result.Add(new KeyValuePair<string, List<KeyValuePair<string, string>>>(grandTotalValue.Key, new List<KeyValuePair<string, string>>() { grandTotalValue }));
                }
                else
                {
                    mergedItem.Value.Add(grandTotalValue);
                }

            });
            result.ForEach(group => {
                var row = WordBuilderHelper.CreateTableRow();
                row.Append(group.Value.Select(v => CreateTableCell(v.Key, v.Value)));
                grandTotalRows.Add(row);
            });

            // Cell i takes the data cell properties of elements[i]. Cells past the end of
            // elements, or holding a Drawing, get the grand-total label style instead. Each
            // element name must have a style definition, since its properties are read without a
            // null check.
            foreach (var gr in grandTotalRows)
            {
                var i = 0;
                foreach (TableCell cell in gr.ChildElements.Where(e => e is TableCell))
                {
                    if (elements.Count > i)
                    {
                        if (!cell.ChildElements.Any(e => e is Drawing))
                        {
                            var styleDefinition = StyleDefinitions.FirstOrDefault(x => x.Name == elements[i].Name);
                            WordBuilderHelper.ApplyTableCellProperties(cell, styleDefinition.TableCellPropertiesData);
                        }
                        else
                        {
                            WordBuilderHelper.ApplyGrandTotalLabelStyle(cell, TelteraSiteSetting.IsFixGrandTotalRowToBottom);
                        }
                    }
                    else
                    {
                        WordBuilderHelper.ApplyGrandTotalLabelStyle(cell, TelteraSiteSetting.IsFixGrandTotalRowToBottom);
                    }
                    i++;
                }
            }
            return grandTotalRows;
        }

        /// <summary>
        /// Produces one row per entry: TotalGrandColumn empty cells, then the label, then the
        /// formatted value. For example, TotalGrandColumn 2 gives four cells.
        /// </summary>
        protected List<TableRow> BuildGrandRightTable(List<KeyValuePair<string, string>> grandTotalValues, List<Element> elements)
        {
            var rows = new List<TableRow>();
            foreach (var gtv in grandTotalValues)
            {
                var cells = Enumerable.Range(1, TotalGrandColumn).Select(value => WordBuilderHelper.CreateTableCell(string.Empty)).ToList();
                var gtvLabel = ExportHelper.GetGrandTotalLabel(elements, gtv);
                // Falls back to the entry's key when the helper finds no label.
                if(String.IsNullOrEmpty(gtvLabel))
                {
                    gtvLabel = gtv.Key;
                }
                cells.Add(WordBuilderHelper.CreateTableCell(gtvLabel));
                cells.Add(CreateTableCell(gtv.Key, gtv.Value));
                var row = WordBuilderHelper.CreateTableRow();
                row.Append(cells);
                rows.Add(row);
            }
            return rows;
        }

        /// <summary>
        /// Formats the value with the field style registered under columnAlias, then applies that
        /// alias's data cell properties and data paragraph style. The alias must have a style
        /// definition, because the result is used without a null check.
        /// </summary>
        private TableCell CreateTableCell(string columnAlias, string value)
        {
            var styleDefinition = StyleDefinitions.FirstOrDefault(x => x.Name == columnAlias);
            var valueWithFormat = ExportHelper.FormatData(value, styleDefinition.FieldStyle, null);
            TableCell tableCell = new TableCell();
            WordBuilderHelper.ApplyTableCellProperties(tableCell, styleDefinition.TableCellPropertiesData);
            Paragraph paragraph = new Paragraph();
            WordBuilderHelper.ApplyParagraphProperties(paragraph, styleDefinition.ParagraphStyleIdData);
            var run = WordBuilderHelper.CreateRunWithText(valueWithFormat);
            var rOut = paragraph.AppendChild(run);
            var pOut = tableCell.AppendChild(paragraph);
            return tableCell;
        }

        /// <summary>
        /// Walks the group tree recursively. Separator texts and field styles build up along the
        /// path from the root to each leaf group. At a leaf, they are turned into separator rows
        /// followed by that group's records as a table.
        /// </summary>
        private List<OpenXmlElement> BuildGroupData(IEnumerable<GroupResult> pivotData, List<SeparatorText> pSeparatorTexts, bool pIsSubGroup, List<FieldStyle> fieldStyle, bool isRemoveHeaderForExport = false)
        {
            var result = new List<OpenXmlElement>();
            foreach (var row in pivotData)
            {
                // Copies are taken so that sibling groups each start from the parent's path and do
                // not see each other's additions.
                var separatorTexts = pSeparatorTexts.ToList();
                var fieldStyles = fieldStyle.ToList();
                var items = row.Items.Cast<object>().ToList();
                // The group's first record is attached to the separator text, so a group with no
                // items would fail here.
                var item = items.ElementAt(0);
                separatorTexts.Add(new SeparatorText
                {
                    FieldAlias = row.FieldNameAlias,
                    Value = ExportHelper.GetValueAsString(row.Key),
                    Record = (IDictionary<string, object>)item
                });
                // First() throws if the group's field alias has no style definition.
                var style = StyleDefinitions.First(s => s.Name == row.FieldNameAlias).FieldStyle;
                fieldStyles.Add(style);

                if (row.SubGroups != null)
                {
                    // In single-header mode, this level's separator is emitted at once, and the
                    // cleared copies start the next level fresh. Deeper levels are built as
                    // sub-groups with headers removed. Example with Region then City: East is
                    // emitted at its own level, then Boston is emitted at the next level as a
                    // sub-group.
                    if (GridSeparatorStyle.Contains("single_header"))
                    {
                        result.AddRange(BuildSeparators(separatorTexts, pIsSubGroup, fieldStyles));
                        separatorTexts.Clear();
                        fieldStyles.Clear();
                        result.AddRange(BuildGroupData(row.SubGroups, separatorTexts, true, fieldStyles, true));
                    }
                    else
                    {
                        // Otherwise the path is carried down, so a leaf such as East/Boston gets a
                        // single separator block holding both texts.
                        result.AddRange(BuildGroupData(row.SubGroups, separatorTexts, pIsSubGroup, fieldStyles, isRemoveHeaderForExport));
                    }
                }
                else
                {
                    result.AddRange(BuildSeparators(separatorTexts, pIsSubGroup, fieldStyles));
                    result.AddRange(BuildTable(row.Items.Cast<IDictionary<string, object>>().ToList(), isRemoveHeaderForExport));
                    // A page break follows each leaf table only when the setting is on and this
                    // builder is not nested.
                    if (IsPageBreakAfterSeparator)
                    {
                        if (SubReportLevel == 0)
                        {
                            result.Add(WordBuilderHelper.CreateBreakPage());
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Renders one leaf group's records; isRemoveHeaderForExport tells the subclass whether to
        /// leave out the header row.
        /// </summary>
        protected abstract List<OpenXmlElement> BuildTable(List<IDictionary<string, object>> records, bool isRemoveHeaderForExport = false);

        protected abstract List<TableRow> GetLeftGrandTotal();

        protected abstract List<TableRow> GetRightGrandTotal();

        /// <summary>
        /// Returns null when the subreport setting is missing, its Enabled value is not "true", or
        /// no sub-export context is produced. Content is cached per subreport id plus field alias.
        /// The first build returns the cached list itself, and later calls return deep clones. That
        /// matters because an Open XML element can sit in only one place in the document tree.
        /// </summary>
        protected List<OpenXmlElement> BuildSubreport(WordprocessingDocument package, ExportSetting setting,
            int subReportLevel, IDictionary<string, object> record, dynamic subReportSetting, int? overringWidth, string fieldNameAlias, string containerName, int positionContainer)
        {
            if (!(subReportSetting != null && subReportSetting.Value<string>("Enabled").Equals("true")))
            {
                return null;
            }
            ExportContext exportContext = ExportHelper.GetSubExportContext(setting, subReportSetting, record, FieldsMapping, SubReportLevel, ExportData.Definition.ReportPartId.Value, containerName, positionContainer);
            if (exportContext == null)
            {
                return null;
            }
            if (_subreportControlData == null)
            {
                _subreportControlData = new Dictionary<string, List<OpenXmlElement>>();
            }

            List<OpenXmlElement> controlContents;
            if (_subreportControlData.TryGetValue(exportContext.SubReportId + fieldNameAlias, out controlContents))
            {
                // Null entries stay null; every other element is deep-copied through Clone.
                return controlContents.Select(i => (OpenXmlElement)(i?.Clone())).ToList();
            }

            controlContents = new List<OpenXmlElement>();
            // Each data set is rendered by a fresh WordBuilder one level deeper than this builder.
            foreach (var data in exportContext.Data)
            {
                var wordBuilder = new WordBuilder();
                // The data's own overriding width is swapped for the caller's during the build and
                // then restored, so the data object keeps its value afterwards.
                var width = data.OverridingWidth;
                data.OverridingWidth = overringWidth;
                controlContents.AddRange(wordBuilder.BuildReportPartContent(package, data, exportContext, SubReportLevel + 1));
                data.OverridingWidth = width;
            }
            _subreportControlData.Add(exportContext.SubReportId + fieldNameAlias, controlContents);
            return controlContents;
        }

        /// <summary>
        /// Subreport cache, created on first use and kept for the lifetime of this builder.
        /// </summary>
        private Dictionary<String, List<OpenXmlElement>> _subreportControlData;

        /// <summary>
        /// Loads the grid definition and data, then runs AdditionalInitialize and
        /// SetUpExportDocument in that order. Style setup reads ReportPartGrid, the element lists,
        /// Package and ExportSetting, all of which are assigned before it here.
        /// </summary>
        private void InitializeFromExportData(ExportData exportData, ExportSetting exportSetting, WordprocessingDocument package, int subReportLevel)
        {
            ReportPartGrid = JsonConvert.DeserializeObject<ReportPartGrid>(exportData.Definition.PartContent);
            ColumnElements = ReportPartGrid.Columns.GetDisplayableElements().OrderBy(e => e.Position).ToList();
            // Matrix grids use every column element, including ones GetDisplayableElements would
            // leave out.
            if (ReportPartGrid.GridStyle == PartGridStyles.MatrixStyle)
            {
                ColumnElements = ReportPartGrid.Columns.Elements.OrderBy(e => e.Position).ToList();
            }
            RowElements = ReportPartGrid.Rows.GetDisplayableElements().OrderBy(e => e.Position).ToList();
            ValueElements = ReportPartGrid.Values.GetDisplayableElements().OrderBy(e => e.Position).ToList();
            // The property count is checked before indexing by key; with three or fewer properties
            // the flag stays false.
            if (ReportPartGrid.Columns.Properties.Count > 3)
            {
                AddSideTotal = Convert.ToBoolean(ReportPartGrid.Columns.Properties[FormatConstants.ShowGrandTotalsKey]);
            }
            if (ReportPartGrid.Rows.Properties.Count > 3)
            {
                RowExpanders = Convert.ToBoolean(ReportPartGrid.Rows.Properties[FormatConstants.AddExpansionMenuKey]);
            }
            FieldsMapping = exportData.Data.FieldsMapping;
            GridSeparatorStyle = ReportPartGrid.SeparatorStyle;
            Separators = ReportPartGrid.Separators.Elements;
            SubTotalMapping = exportData.Data.SubTotalMapping;
            SideTotalMapping = exportData.Data.SideTotalMapping;
            GrandTotalValues = ExportHelper.GetGrandTotalValues(exportData.Data);
            SubReportLevel = subReportLevel;
            SubReportElements = ExportHelper.GetSubReportElements(RowElements, ColumnElements, ValueElements, Separators);
            ExportSetting = exportSetting;
            Package = package;
            ExportData = exportData;
            // Evaluated once for this part's data and then read for each leaf group.
            IsPageBreakAfterSeparator = ExportHelper.CheckPageBreakAfterSeparator(new[] { ExportData });
            PercentageFields = new Dictionary<string, string>();
            // Only the first mapping entry for each field alias (the name the engine gives a
            // mapping) is kept, each stored with the "n2" format.
            FieldsMapping.ForEach(x => {
                var fieldName = x.FieldNameAlias.ToString();
                if (!PercentageFields.ContainsKey(fieldName))
                {
                    PercentageFields.Add(fieldName, "n2");
                }
            });
            AdditionalInitialize();
            SetUpExportDocument();
        }

        /// <summary>
        /// Registers the styles for this grid in the document. The style part is created with an
        /// empty Styles root if the package has none. The table style is based on NoSpacing,
        /// centers cell content vertically and fills cells with the grid background color.
        /// </summary>
        private void SetUpExportDocument()
        {
            var alternatingColumnValue = ReportPartGrid.Properties[FormatConstants.AltColumnKey];
            var alternatingRowValue = ReportPartGrid.Properties[FormatConstants.AltRowKey];
            // The stored values are compared with TrueKey ignoring case, so any other value leaves
            // the flag false.
            AlternatingColumn = ((string)alternatingColumnValue.ToString()).EqualsIgnoreCase(FormatConstants.TrueKey);
            AlternatingRow = ((string)alternatingRowValue.ToString()).EqualsIgnoreCase(FormatConstants.TrueKey);
            AlternativeBackgroundColor = WordBuilderHelper.GetTableAlternativeBackgroundColor(ReportPartGrid.Properties);
            StyleDefinitions = new List<WordStyleDefinition>();
            var styleDefinitionsPart = Package.MainDocumentPart.StyleDefinitionsPart;
            if (styleDefinitionsPart == null)
            {
                styleDefinitionsPart = Package.MainDocumentPart.AddNewPart<StyleDefinitionsPart>();
                var generatedStyleDefinitionsPart = new Styles();
                generatedStyleDefinitionsPart.Save(styleDefinitionsPart);
            }
            TableStyleId = Guid.NewGuid().ToString();
            var tableStyle = new Style { Type = StyleValues.Table, StyleId = TableStyleId, StyleName = new StyleName() { Val = TableStyleId } };
            var basedOn = new BasedOn { Val = "NoSpacing" };
            tableStyle.BasedOn = basedOn;
            var styleTableProperties = WordBuilderHelper.GetStyleTableProperties(ReportPartGrid.Properties);
            var styleTableCellProperties = new StyleTableCellProperties
            {
                TableCellVerticalAlignment = new TableCellVerticalAlignment { Val = TableVerticalAlignmentValues.Center },
                Shading = new Shading {
                    Color = "auto",
                    Fill = WordBuilderHelper.GetTableBackgroundColor(ReportPartGrid.Properties),
                    Val = ShadingPatternValues.Clear
                },
            };
            tableStyle.Append(new OpenXmlElement[] { styleTableProperties });
            tableStyle.Append(new OpenXmlElement[] { styleTableCellProperties });
            styleDefinitionsPart.Styles.Append(new OpenXmlElement[] { tableStyle });
            // Style definitions are added in the order columns, rows, values, then separators and
            // finally the header. That order decides which entry wins when names repeat, since
            // lookups take the first match.
            ColumnElements.ForEach(element => SetUpStyles(styleDefinitionsPart, element.Name, ExportHelper.GetFieldStyle(element, ReportPartGrid.Properties, ExportDataProperty.ColumnContainer, element.Position)));
            RowElements.ForEach(element => SetUpStyles(styleDefinitionsPart, element.Name, ExportHelper.GetFieldStyle(element, ReportPartGrid.Properties, ExportDataProperty.RowContainer, element.Position, false, RowExpanders)));
            ValueElements.ForEach(element => SetUpStyles(styleDefinitionsPart, element.Name, ExportHelper.GetFieldStyle(element, ReportPartGrid.Properties, ExportDataProperty.ValueContainer, element.Position)));
            // For matrix grids, the widest header column width among the definitions so far is
            // copied to both the header and data widths of every definition. Example: widths 1200
            // and 1800 both become 1800. Separator and header definitions are added after this
            // step and keep their own widths. Max throws if no definitions exist yet.
            if (this is MatrixGridBuilder)
            {
                var maxWith = StyleDefinitions.Max(x => x.FieldStyle.HeaderStyle.ColumnWidth.Value);
                StyleDefinitions.ForEach(styleDefinition => {
                    styleDefinition.FieldStyle.DataStyle.ColumnWidth = maxWith;
                    styleDefinition.FieldStyle.HeaderStyle.ColumnWidth = maxWith;
                });
            }
            Separators.ForEach(element => SetUpStyles(styleDefinitionsPart, element.Name, ExportHelper.GetFieldStyle(element, ReportPartGrid.Properties, ExportDataProperty.SeparatorContainer, element.Position)));
            // The empty-name entry carries the grid-wide header style.
            SetUpStyles(styleDefinitionsPart, String.Empty, ExportHelper.GetFieldStyleHeader(ReportPartGrid.Properties));
            TableRowProperties = WordBuilderHelper.CreateTableRowProperties(ReportPartGrid.Properties);
        }

        /// <summary>
        /// Adds a header and a data paragraph style, each with its own GUID id and based on
        /// NoSpacing, to the style part. It builds the matching header and data cell properties
        /// from the grid properties and export setting, taking vertical alignment from each style.
        /// It then records everything under elementName. Calling it again with the same name adds a
        /// second entry, which name lookups never reach.
        /// </summary>
        private void SetUpStyles(StyleDefinitionsPart styleDefinitionsPart, string elementName, FieldStyle element)
        {
            var headerStyleId = Guid.NewGuid().ToString();
            var dataStyleId = Guid.NewGuid().ToString();
            var headerStyle = new Style { Type = StyleValues.Paragraph, StyleId = headerStyleId };
            headerStyle.StyleName = new StyleName() { Val = headerStyleId };
            headerStyle.BasedOn = new BasedOn { Val = "NoSpacing" };
            var dataStyle = new Style { Type = StyleValues.Paragraph, StyleId = dataStyleId };
            dataStyle.StyleName = new StyleName() { Val = dataStyleId };
            dataStyle.BasedOn = new BasedOn { Val = "NoSpacing" };
            var dataParagraphStyleProperties = WordBuilderHelper.GetStyleParagraphProperties(element.DataStyle);
            var headerParagraphStyleProperties = WordBuilderHelper.GetStyleParagraphProperties(element.HeaderStyle);
            var dataRunStyleProperties = WordBuilderHelper.GetStyleRunProperties(element.DataStyle);
            var headerRunStyleProperties = WordBuilderHelper.GetStyleRunProperties(element.HeaderStyle);
            headerStyle.Append(new OpenXmlElement[] { headerParagraphStyleProperties });
            headerStyle.Append(new OpenXmlElement[] { headerRunStyleProperties });
            dataStyle.Append(new OpenXmlElement[] { dataParagraphStyleProperties });
            dataStyle.Append(new OpenXmlElement[] { dataRunStyleProperties });
            styleDefinitionsPart.Styles.Append(new OpenXmlElement[] { headerStyle });
            styleDefinitionsPart.Styles.Append(new OpenXmlElement[] { dataStyle });
            var headerCellParagraphStyleProperties = WordBuilderHelper.GetTableCellProperties(ReportPartGrid.Properties, element.HeaderStyle, ExportSetting);
            var dataCellParagraphStyleProperties = WordBuilderHelper.GetTableCellProperties(ReportPartGrid.Properties, element.DataStyle, ExportSetting);
            headerCellParagraphStyleProperties.TableCellVerticalAlignment = WordBuilderHelper.GetTableCellVerticalAlignment(element.HeaderStyle);
            dataCellParagraphStyleProperties.TableCellVerticalAlignment = WordBuilderHelper.GetTableCellVerticalAlignment(element.DataStyle);
            StyleDefinitions.Add(new WordStyleDefinition
            {
                Name = elementName,
                ParagraphStyleIdHeader = headerStyleId,
                ParagraphStyleIdData = dataStyleId,
                FieldStyle = element,
                TableCellPropertiesData = dataCellParagraphStyleProperties,
                TableCellPropertiesHeader = headerCellParagraphStyleProperties
            });
        }

        #endregion

    }
}
