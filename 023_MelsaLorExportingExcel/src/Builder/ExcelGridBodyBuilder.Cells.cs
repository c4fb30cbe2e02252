using System.Collections.Generic;
using System.Linq;
using MelsaLor.Exporting.Excel.Model;
using MelsaLor.Framework.Models.Exporting;

namespace MelsaLor.Exporting.Excel.Builder
{
    /// <summary>
    /// The cells of a grid body: a value placed at a column and row, styled by its field's style
    /// (header style for a header cell, data style and format rules for a data cell) and by the
    /// style keys the builders pass.
    /// </summary>
    public abstract partial class ExcelGridBodyBuilder
    {
        /// <summary>
        /// Excel's last sheet row; a grid stops adding records past it.
        /// </summary>
        protected const int MaxRowOfExcel = 1048576;

        /// <summary>
        /// Font size of header cells: the grid's header style's size.
        /// </summary>
        protected string FontSize
        {
            get { return FieldsStyle?.LastOrDefault()?.HeaderStyle?.Size ?? StyleAttributes.Default.Size; }
        }

        /// <summary>
        /// A cell styled by its field and by the given style keys (see <see cref="AppConstant"/>,
        /// <see cref="ExcelStyle"/>). A cell whose value is its field's name is that field's header.
        /// </summary>
        protected CellElement BuildCell(object value, int columnIndex, int rowIndex, string fieldName = null,
            IDictionary<string, object> record = null, string style = null, string contentStyle = null,
            bool isSubTotal = false, bool isSeparator = false, int columnSpan = 1, string groupKey = null)
        {
            var cell = NewCell(value, columnIndex, rowIndex, fieldName, record, null);
            cell.ColumnSpan = columnSpan > 1 ? columnSpan : cell.ColumnSpan;
            if (groupKey != null)
            {
                cell.Field = groupKey;
                cell.IsHeader = true;
                cell.Style = HeaderStyle(null);
            }
            cell.IsSubTotal = isSubTotal;
            ApplyStyleKey(cell, style);
            ApplyStyleKey(cell, contentStyle);
            if (isSeparator)
            {
                cell.Style.Bold = true;
            }
            return cell;
        }

        /// <summary>
        /// A data cell whose format rules are read with the record's percent value.
        /// </summary>
        protected CellElement BuildCell(object value, int columnIndex, int rowIndex, string fieldName,
            IDictionary<string, object> record, object percentValue)
        {
            return NewCell(value, columnIndex, rowIndex, fieldName, record, percentValue);
        }

        /// <summary>
        /// A cell with its own width, font size, weight, header flag, wrap, background and format.
        /// </summary>
        protected CellElement BuildCell(object value, int columnIndex, int rowIndex, string fieldName,
            IDictionary<string, object> record, double columnWidth, string fontSize, bool bold, bool isHeader,
            bool wordWrap, string backgroundColor, string format)
        {
            var cell = NewCell(value, columnIndex, rowIndex, fieldName, record, null);
            cell.IsHeader = isHeader;
            cell.Style = isHeader ? HeaderStyle(fieldName) : Copy(cell.Style);
            cell.Style.ColumnWidth = columnWidth;
            cell.Style.Size = fontSize;
            cell.Style.Bold = bold;
            cell.Style.WordWrap = wordWrap;
            cell.Style.BackgroundColor = backgroundColor ?? cell.Style.BackgroundColor;
            cell.Format = string.IsNullOrEmpty(format) ? cell.Format : format;
            return cell;
        }

        /// <summary>
        /// A total cell at a row and column: its label, or its value when one is given; its format
        /// is its field style's (<see cref="FormatType"/> has only Undefined).
        /// </summary>
        protected CellElement BuildCell(FormatType formatType, string label, int rowIndex, int columnIndex,
            object value = null, string fieldName = null, string style = null, string contentStyle = null)
        {
            var cell = NewCell(value ?? label, columnIndex, rowIndex, fieldName, null, null);
            ApplyStyleKey(cell, style);
            ApplyStyleKey(cell, contentStyle);
            return cell;
        }

        /// <summary>
        /// A data cell whose value is aligned as given (drill-down body).
        /// </summary>
        protected CellElement BuildFormattedCell(object value, int columnIndex, int rowIndex, string fieldName,
            IDictionary<string, object> data = null, string align = null, bool isSeparator = false)
        {
            var cell = BuildCell(value, columnIndex, rowIndex, fieldName, data, null, null, false, isSeparator);
            cell.Style = Copy(cell.Style);
            cell.Style.Alignment = align ?? cell.Style.Alignment;
            return cell;
        }

        /// <summary>
        /// A column group heading of the horizontal grid; the grid is transposed afterwards, so the
        /// group's span runs down its rows.
        /// </summary>
        protected CellElement BuildColumnGroupCell(object value, int columnIndex, int rowIndex, string format,
            int span = 1, string text = null)
        {
            var cell = NewCell(string.IsNullOrEmpty(text) ? value : text, columnIndex, rowIndex, null, null, null);
            cell.Format = format;
            cell.IsHeader = true;
            cell.Style = HeaderStyle(null);
            cell.RowSpan = span > 1 ? span : cell.RowSpan;
            return cell;
        }

        /// <summary>
        /// Replaces the cell's text (a separator's value) and applies the style key.
        /// </summary>
        protected void SetTextOverride(CellElement cell, object text, List<object> fieldsMapping, string style)
        {
            cell.Value = text;
            ApplyStyleKey(cell, style);
        }

        /// <summary>
        /// Gives a separator cell its value and the grid's header style.
        /// </summary>
        protected void SetStyleProperties(CellElement cell, object value)
        {
            cell.Value = value;
            cell.IsHeader = true;
            cell.Style = HeaderStyle(cell.FieldName);
        }

        /// <summary>
        /// The field style a cell takes when it has no field: no format and no format rules
        /// (<see cref="FormatType"/> has only Undefined).
        /// </summary>
        protected FieldStyle GetFieldStyle(FormatType formatType)
        {
            return new FieldStyle
            {
                Format = string.Empty,
                AltText = new List<FormatRule>(),
                CellColor = new List<FormatRule>(),
                TextColor = new List<FormatRule>()
            };
        }

        private CellElement NewCell(object value, int columnIndex, int rowIndex, string fieldName,
            IDictionary<string, object> record, object percentValue)
        {
            var cell = new CellElement { Value = value, ColumnIndex = columnIndex, RowIndex = rowIndex, FieldName = fieldName, Field = fieldName };
            var fieldStyle = fieldName == null ? null : FieldsStyle?.FirstOrDefault(s => s.Name == fieldName);
            return cell.ApplyFieldStyle(fieldStyle, record == null && Equals(value, fieldName), percentValue);
        }

        /// <summary>
        /// Header-like keys give the grid's header style, total keys a bold subtotal, the left
        /// alignment key a left-aligned cell.
        /// </summary>
        private void ApplyStyleKey(CellElement cell, string key)
        {
            switch (key)
            {
                case AppConstant.HeaderContent:
                case AppConstant.HeaderFormatter:
                case AppConstant.DefaultTotalGrandRowHeader:
                case AppConstant.DefaultTotalGrandRowHeaderValue:
                    cell.Style = HeaderStyle(cell.FieldName);
                    break;
                case AppConstant.DataFormatterTotal:
                case ExcelStyle.Subtotal:
                    cell.IsSubTotal = true;
                    cell.Style = Copy(cell.Style);
                    cell.Style.Bold = true;
                    break;
                case AppConstant.DataAlignLeft:
                    cell.Style = Copy(cell.Style);
                    cell.Style.Alignment = "left";
                    break;
            }
        }

        private StyleAttributes HeaderStyle(string fieldName)
        {
            var fieldStyle = FieldsStyle?.FirstOrDefault(s => s.Name == fieldName) ?? FieldsStyle?.LastOrDefault();
            var style = Copy(fieldStyle?.HeaderStyle);
            style.Bold = style.Bold ?? true;
            return style;
        }

        private static StyleAttributes Copy(StyleAttributes style)
        {
            return style == null ? new StyleAttributes() : style.Clone();
        }
    }
}
