/*
 * Turns a form report part into a table of export cells. The form's HTML is scanned for
 * dynamic-content and input-field tags, and each kept tag adds one row. A dynamic-content tag
 * gives a label cell and then one value cell per record. An input-field tag gives a label cell and
 * then its embedded report. CreateElement fills the instance fields that BuildParameterElement,
 * BuildInputFieldElement and BuildCell read, so those helpers depend on it running first. Rendered
 * sub-reports and embedded reports are cached, so repeated cells reuse one rendering.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using HtmlAgilityPack;
using MelsaLor.Exporting.Excel.Model;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using Newtonsoft.Json;

namespace MelsaLor.Exporting.Excel.Builder
{
    public class ExcelFormBuilder : ExcelReportPartBuilder
    {
        /// <summary>
        /// One style per displayable column, then per separator, found by name in BuildCell and
        /// CreateElement; the first entry with a matching name wins.
        /// </summary>
        private readonly List<FieldStyle> FieldStyles = new List<FieldStyle>();
        /// <summary>
        /// Cache of rendered embedded reports, keyed by report name, part title, report id and part
        /// id joined with dashes.
        /// </summary>
        private readonly Dictionary<string, ExportElement> RenderedEmbeddedReport = new Dictionary<string, ExportElement>();
        /// <summary>
        /// Cache of rendered sub-report element lists, keyed by sub-report id concatenated with the
        /// field alias value.
        /// </summary>
        private readonly Dictionary<string, List<ExportElement>> RenderedSubReports = new Dictionary<string, List<ExportElement>>();
        private readonly List<string> ReportDefinitionsToBeRendered = new List<string>();
        private List<Element> _displayableColumns;
        private List<Element> _displayableSeparators;
        private ExportSetting _exportSetting;
        /// <summary>
        /// Field name to alias; when a field appears more than once in the mapping list, its first
        /// alias is kept.
        /// </summary>
        private Dictionary<string, string> _fieldsMapping = new Dictionary<string, string>();
        private List<object> _fieldsMappingObject;
        private List<Element> _subReportElements;
        private int _subReportLevel;

        private List<EmbeddedReportContent> _subReports;
        private List<IDictionary<string, object>> _subreportsData;
        /// <summary>
        /// Id of this report part, passed on when building the export context of a nested
        /// sub-report.
        /// </summary>
        private Guid _subReportStartFieldId;

        public ExcelFormBuilder()
        {
        }

        public override ExportElement CreateElement(Framework.Models.Exporting.ExportData exportData, ExportSetting exportSetting, int subReportLevel = 0)
        {
            // A part content that deserializes to null gives an empty table.
            var reportPartForm = JsonConvert.DeserializeObject<ReportPartForm>(exportData.Definition.PartContent);
            var table = new TableElement();

            if (reportPartForm == null)
                return table;

            var doc = new HtmlDocument();
            doc.LoadHtml(reportPartForm.HtmlContent);
            var results = new List<HtmlNode>();
            // Every dynamic-content tag is collected before every input-field tag, so rows follow
            // that grouping rather than document order.
            results.AddRange(doc.DocumentNode.Descendants(Constants.DynamicContentTag));
            results.AddRange(doc.DocumentNode.Descendants(Constants.InputFieldTag));
            // With no tags, an empty table is returned before any instance field is set.
            if (results.Count == 0)
                return table;

            _subReportStartFieldId = exportData.Definition.ReportPartId.Value;
            _displayableColumns = reportPartForm.Columns.GetDisplayableElements().ToList();
            _displayableSeparators = reportPartForm.Separators.GetDisplayableElements().ToList();
            _exportSetting = exportSetting;
            _fieldsMappingObject = exportData.Data.FieldsMapping;
            _subReportElements = ExportHelper.GetSubReportElements(_displayableColumns.Concat(_displayableSeparators).ToList());
            _subReportLevel = subReportLevel;
            _subReports = exportData.EmbeddedReportContents;
            _subreportsData = exportData.Data.Records;
            // Mapping entries are read dynamically through their Field and Alias members;
            // duplicate fields are ignored after the first.
            _fieldsMappingObject.ForEach(ef =>
            {
                dynamic fieldMapping = ef;
                var field = fieldMapping.Field.ToString();
                if (!_fieldsMapping.ContainsKey(field))
                    _fieldsMapping.Add(field, Convert.ToString(fieldMapping.Alias));
            });
            
            // Styles use the parent constant matching their source, so columns and separators keep
            // separate container names.
            _displayableColumns.ForEach(ef => FieldStyles.Add(ExportHelper.GetFieldStyleForm(ef, Constants.ParameterParent, ef.Position)));
            _displayableSeparators.ForEach(ef => FieldStyles.Add(ExportHelper.GetFieldStyleForm(ef, Constants.SeparatorParent, ef.Position)));

            // build content element
            var rowIndex = Constants.Zero;
            var records = exportData.Data.Records.Count;
            foreach (var node in results)
            {
                var name = node.Name;
                // The tag text, trimmed of the wrap character and HTML-decoded, is the name
                // matched against field styles and embedded-report keys.
                var alias = node.InnerText.Trim(Constants.DefaultCharacterWrap).HtmlDecode();

                if (name.Equals(Constants.InputFieldTag))
                {
                    // The same setting object is stored in _exportSetting and used for embedded
                    // exports, so clearing DraftId here makes those exports run without it; it is
                    // put back afterwards so the caller sees it unchanged.
                    var draftId = exportSetting.DraftId;
                    exportSetting.DraftId = null;
                    BuildInputFieldElement(table, alias, rowIndex, records);
                    exportSetting.DraftId = draftId;
                }
                else
                {
                    var exportField = FieldStyles.FirstOrDefault(r => alias.Equals(r.Name));
                    // An unknown or hidden field is skipped with continue, so it uses up no row
                    // index.
                    if (exportField == null || !exportField.Visible)
                        continue;
                    BuildParameterElement(table, alias, rowIndex, records);
                }
                // The row index only advances for tags that produced output.
                rowIndex += Constants.DoubleNumber;
            }

            return table;
        }

        /// <summary>
        /// Returns without cells when there are no records. Otherwise the label goes in column 0
        /// and record values in later columns, e.g. three records fill columns 0 to 3.
        /// </summary>
        private void BuildParameterElement(TableElement table, string alias, int rowIndex, int records)
        {
            if (records == 0)
                return;

            var currentColumnIndex = Constants.Zero;
            var displayableColumn =
                _displayableColumns.Concat(_displayableSeparators).FirstOrDefault(ef => ef.Name.Equals(alias));
            if (displayableColumn == null)
                return;

            //Add header cell first
            table.AddChild(BuildCell(alias, rowIndex, currentColumnIndex++, displayableColumn.Name));

            foreach (var row in _subreportsData)
            {
                // The value is looked up through the mapping objects, and the alias through the
                // name-to-alias map; the alias becomes part of the sub-report cache key.
                var fieldValue = ExportHelper.GetRecordValue(displayableColumn.Name, row, _fieldsMappingObject);
                var fieldNameAlias = ExportHelper.GetRecordValue(displayableColumn.Name, row, _fieldsMapping);
                table.AddChild(BuildCell(fieldValue, rowIndex, currentColumnIndex++, displayableColumn.Name, row,
                    fieldNameAlias));
            }
        }

        /// <summary>
        /// The label cell goes in column 0; embedded-report cells start at column 1.
        /// </summary>
        private void BuildInputFieldElement(TableElement table, string subreportId, int rowIndex, int records)
        {
            var currentColumnIndex = Constants.Zero;

            //Add header cell first
            table.AddChild(BuildCell(subreportId, rowIndex, currentColumnIndex++, null));

            //Add subreport cell
            var subReport = _subReports.FirstOrDefault(r => r.AssociateKey.Equals(subreportId));

            // An input field with no matching embedded report gets a single message cell in column
            // 1.
            if (subReport == null)
            {
                var output = string.Format(Constants.SubReportNotFoundMsgFormat, subreportId);
                table.AddChild(BuildCell(output, rowIndex, currentColumnIndex, null));
                return;
            }

            // With no records, one embedded cell is added. Otherwise one cell is added per record
            // in successive columns, all sharing the same cached rendering because the key ignores
            // the record.
            if (records == 0)
                table.AddChild(BuildEmbeddedReportCell(subReport, _exportSetting, rowIndex, currentColumnIndex));
            else
            {
                for (var i = Constants.Zero; i < records; i++)
                    // add sub report after the master report content for each sub record
                    table.AddChild(BuildEmbeddedReportCell(subReport, _exportSetting, rowIndex,
                        currentColumnIndex++));
            }
        }

        /// <summary>
        /// One cell of a form row: a field's label (no record), or the field's value in a record,
        /// styled by the field's style; a field with an exporting sub-report gets that sub-report.
        /// </summary>
        private ExportElement BuildCell(object value, int rowIndex, int columnIndex, string fieldName,
            IDictionary<string, object> record = null, object fieldNameAlias = null)
        {
            // Label and input-field cells pass a null field name, so they get no style and cannot
            // become sub-reports.
            var fieldStyle = fieldName == null ? null : FieldStyles.FirstOrDefault(s => s.Name == fieldName);
            var cell = new CellElement { Value = value, RowIndex = rowIndex, ColumnIndex = columnIndex, FieldName = fieldName, Field = fieldName };
            // Only value cells of a styled field are checked for a sub-report. If no export
            // context results, the cell falls back to a styled value.
            if (fieldStyle != null && record != null)
            {
                var subReportSetting = ExportHelper.GetSubReport(_subReportElements, fieldName);
                var exportContext = subReportSetting == null ? null
                    : ExportHelper.GetSubExportContext(_exportSetting, subReportSetting, record, _fieldsMappingObject, _subReportLevel,
                        _subReportStartFieldId, fieldStyle.ContainerName, fieldStyle.Position);
                if (exportContext != null)
                {
                    return BuildSubReport(exportContext, columnIndex, rowIndex, fieldNameAlias);
                }
            }
            // A null record marks the cell as a label when the style is applied.
            return cell.ApplyFieldStyle(fieldStyle, record == null, null);
        }

        private ExportElement BuildSubReport(ExportContext exportContext, int columnIndex, int rowIndex, object fieldNameAlias)
        {
            List<ExportElement> childs;
            // A null alias concatenates as an empty string, so every record with a null alias
            // shares one cache entry.
            if (!RenderedSubReports.TryGetValue(exportContext.SubReportId + fieldNameAlias, out childs))
            {
                // Nested parts are exported one level deeper than this form.
                childs = ReportPartExport.ExportReportPartElements(exportContext, DocumentGenerator, null, _subReportLevel + Constants.One);
                RenderedSubReports.Add(exportContext.SubReportId + fieldNameAlias, childs);
            }
         
            var element = new SubElement { CellPadding = Constants.DefaultCellPadding, ColumnIndex = columnIndex, RowIndex = rowIndex};
            element.AddChilds(childs);

            return element;
        }

        private ExportElement BuildEmbeddedReportCell(EmbeddedReportContent subReport, ExportSetting exportSetting, int rowIndex, int columnIndex)
        {
            // Reports with the same name, title and ids share one rendered element, even across
            // different input fields.
            var key = $"{subReport.ReportName}-{subReport.ReportPartTitle}-{subReport.ReportId}-{subReport.ReportPartId}";
            if (!RenderedEmbeddedReport.TryGetValue(key, out var child))
            {
                child = ReportPartExport.ExportReportPartElement(subReport.ExportData, exportSetting, DocumentGenerator);
                RenderedEmbeddedReport.Add(key, child);
            }

            var element = new SubElement { CellPadding = Constants.DefaultCellPadding, ColumnIndex = columnIndex, RowIndex = rowIndex};
            element.AddChild(child);

            return element;
        }
    }
}
