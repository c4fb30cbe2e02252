/*
 * Turns a pivot grid report part and its exported records into CSV text. The constructor gathers
 * the column, row and value elements, builds a lookup from field key to field name, and turns
 * descending column sorts into ascending ones. Build asks ExportHelper for four blocks: row
 * headers, column headers, row cells and value cells. It then joins each left block to its right
 * block row by row. Each cell is quoted and padded with extra commas for its column span, and the
 * header rows are left out when the grid is tabular.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Exporting;
using Element = MelsaLor.Framework.Models.ReportDesigner.Element;
using ReportPartContent = MelsaLor.Framework.Models.ReportDesigner.ReportPartContent;
using ReportPartGrid = MelsaLor.Framework.Models.ReportDesigner.ReportPartGrid;
using VisualizationProperty = MelsaLor.Framework.Constants.Constant.VisualizationProperty;

namespace MelsaLor.Exporting.Csv
{
    public class CsvExportGridPivot
    {
        private readonly List<Element> colFields;
        private readonly List<Element> rowFields;
        private readonly List<Element> valueFields;
        private readonly List<object> fields;
        private readonly List<IDictionary<string, object>> data;
        private readonly bool isTabular;
        /// <summary>
        /// Maps each element name to its export data type; Dictionary.Add throws if one name occurs
        /// in more than one of the three lists.
        /// </summary>
        private readonly Dictionary<string, string> dictColDT;
        private readonly List<FieldStyle> fieldsStyle;
        private readonly Dictionary<string, string> props;

        public CsvExportGridPivot(ReportPartGrid reportPartGrid, ExportData exportData, List<FieldStyle> fieldsStyle)
        {
            colFields = reportPartGrid.Columns.Elements;
            rowFields = reportPartGrid.Rows.GetDisplayableElements();
            valueFields = reportPartGrid.Values.GetDisplayableElements();
            fields = exportData.Data.FieldsMapping;
            data = exportData.Data.Records;
            isTabular = reportPartGrid.Properties[VisualizationProperty.GridDisplayType].Tabular;
            dictColDT = new Dictionary<string, string>();
            colFields.ForEach(x => dictColDT.Add(x.Name, ExportHelper.GetDataType(x)));
            rowFields.ForEach(x => dictColDT.Add(x.Name, ExportHelper.GetDataType(x)));
            valueFields.ForEach(x => dictColDT.Add(x.Name, ExportHelper.GetDataType(x)));
            this.fieldsStyle = fieldsStyle;

            props = new Dictionary<string, string>();
            // Mapping objects are read dynamically, so each must expose Key and Name at runtime;
            // when a key repeats, the first mapping wins.
            fields.ForEach(x =>
            {
                dynamic field = x;
                if (!props.ContainsKey(field.Key))
                {
                    props.Add(field.Key, $"{field.Name}");
                }
            });

            // Runs before Build, so headers and value cells are produced with every column field
            // sorted ascending.
            colFields.ForEach(x =>
            {
                if (x.Field.Sort == "DESC")
                    x.Field.Sort = "ASC";
            }
            );
        }

        public string Build()
        {
            var leftHeaders = ExportHelper.GetPivotRowHeaders(colFields, rowFields);

            var rightHeaders = ExportHelper.GetPivotColumnHeaders(data, colFields, valueFields, fields);

            var leftBodys = ExportHelper.GetPivotRowCells(data, rowFields, valueFields, fields, isTabular:isTabular);

            var rightBodys = ExportHelper.GetPivotValueCells(data, colFields, rowFields, valueFields, fields);

            var csv = ConvertToCsv(leftHeaders, rightHeaders, leftBodys, rightBodys);

            return csv;
        }

        private string ConvertToCsv(List<List<object>> leftHeader, List<List<object>> rightHeader, List<List<object>> leftBody, List<List<object>> rightBody)
        {
            var csvData = new List<string>();

            // In tabular mode only the body rows are written, with no header rows above them.
            if (!isTabular)
            {
                ConvertToTable(leftHeader, rightHeader, csvData);
            }

            ConvertToTable(leftBody, rightBody, csvData);

            return string.Join(Environment.NewLine, csvData);
        }

        private void ConvertToTable(List<List<object>> left, List<List<object>> right, List<string> result)
        {
            // Row i of left is paired with row i of right, so right needs at least as many rows as
            // left; any extra right rows are ignored.
            for (var i = 0; i < left.Count; i++)
            {
                var row = ConvertToRow(left[i], right[i]);
                result.Add(row);
            }
        }

        private string ConvertToRow(List<object> leftCells, List<object> rightCells)
        {
            var row = new StringBuilder();
            leftCells.ForEach(cell =>
            {
                row.Append(ConvertCell((dynamic)cell));
                row.Append(Constant.Comma);
            });

            rightCells.ForEach(cell =>
            {
                row.Append(ConvertCell((dynamic)cell));
                row.Append(Constant.Comma);
            });

            // Drops the separator appended after the final cell.
            row = row.Remove(row.Length - 1, 1);
            return row.ToString();
        }

        private string ConvertCell(dynamic cell)
        {
            var value = ConvertValue(cell);
            // A cell with ColSpan 3 gets two extra commas; with the comma ConvertToRow appends, it
            // fills three CSV columns.
            for (var i = 1; i < cell.ColSpan; i++)
            {
                value += Constant.Comma;
            }
            return value;
        }

        private string ConvertValue(dynamic cell)
        {
            // The style is matched by field name and stays null when no style has that name.
            var fieldStyle = fieldsStyle.FirstOrDefault(x => x.Name == cell.FieldName);

            // A null value becomes Constant.Empty, but its separators are still written so later
            // columns stay aligned.
            if (cell.Value != null)
            {
                // Builds a format from the cell's data type and format; the value is treated as a
                // number only when its FormatType equals ExportHelper.NumberFormat, and the result
                // is wrapped using QuoteFormat.
                var formatedValue = ExportHelper.FormatValue(cell.DataType, cell.Format, props, false);
                bool isNumber = cell.FormatType == ExportHelper.NumberFormat;
                return string.Format(Constant.QuoteFormat, (object)ExportHelper.ExportFormatValue(cell.Value, fieldStyle, formatedValue, isNumber));
            }
            return Constant.Empty;
        }
    }
}
