using MelsaLor.Framework.Models.Exporting;

namespace MelsaLor.Exporting.Excel.Model
{
    /// <summary>
    /// Cell element
    /// </summary>
    public class CellElement : ExportElement
    {
        /// <summary>
        /// Stores whatever object was assigned, but Value always reads back its ToString() text, or
        /// an empty string when unset or null. Readers never see the original type or a null, so a
        /// number set here comes back as text.
        /// </summary>
        private object _value;
        private string _fieldName;
        /// <summary>
        /// Kept separate from _fieldName; the two are never linked here, so setting one leaves the
        /// other unchanged.
        /// </summary>
        private string _field;
        private bool _isHeader;
        /// <summary>
        /// Header, side-total and subtotal flags are independent; nothing stops more than one being
        /// true at once.
        /// </summary>
        private bool _isSideTotal;
        private bool _isSubTotal;
        private string _format;
        private string _altText;
        /// <summary>
        /// Holds colour-rule text as given; it is not parsed or checked here, so bad JSON stays
        /// until it is read.
        /// </summary>
        private string _textColorFormat;
        private string _cellColorFormat;
        private string _dataType;
        private string _externalLink;

        /// <summary>
        /// Constructor
        /// </summary>
        public CellElement()
        {
            // These match the bool defaults and simply state that a new cell starts as a plain
            // data cell.
            IsHeader = false;
            IsSideTotal = false;
            IsSubTotal = false;
        }

        /// <summary>
        /// Cell value
        /// </summary>
        public object Value { get => (_value?.ToString()) ?? string.Empty; set => _value = value; }
        /// <summary>
        /// Field name
        /// </summary>
        public string FieldName { get => _fieldName; set => _fieldName = value; }
        /// <summary>
        /// Field
        /// </summary>
        public string Field { get => _field; set => _field = value; }
        /// <summary>
        /// Whether it is header
        /// </summary>
        public bool IsHeader { get => _isHeader; set => _isHeader = value; }
        /// <summary>
        /// Whether it is side total
        /// </summary>
        public bool IsSideTotal { get => _isSideTotal; set => _isSideTotal = value; }
        /// <summary>
        /// Whether it is sub total
        /// </summary>
        public bool IsSubTotal { get => _isSubTotal; set => _isSubTotal = value; }
        /// <summary>
        /// Format
        /// </summary>
        public string Format { get => _format; set => _format = value; }
        /// <summary>
        /// Alt text
        /// </summary>
        public string AltText { get => _altText; set => _altText = value; }
        /// <summary>
        /// Text color format JSON
        /// </summary>
        public string TextColorFormat { get => _textColorFormat; set => _textColorFormat = value; }
        /// <summary>
        /// Cell color format JSON
        /// </summary>
        public string CellColorFormat { get => _cellColorFormat; set => _cellColorFormat = value; }
        /// <summary>
        /// Data type
        /// </summary>
        public string DataType { get => _dataType; set => _dataType = value; }
        /// <summary>
        /// External link
        /// </summary>
        public string ExternalLink { get => _externalLink; set => _externalLink = value; }

        // A pivot cell's place, spans and text style, under the names the pivot builder sets them by.
        public int Row { get => RowIndex; set => RowIndex = value; }
        public int Column { get => ColumnIndex; set => ColumnIndex = value; }
        public int ColspanCell { get => ColumnSpan; set => ColumnSpan = value; }
        public int RowspanCell { get => RowSpan; set => RowSpan = value; }
        /// <summary>
        /// A text style replaces the cell's style; the settings below then change that style.
        /// </summary>
        public object TextStyle { get => Style; set => Style = value as StyleAttributes ?? Style; }
        public string BackgroundColor { get => Style.BackgroundColor; set => Style.BackgroundColor = value; }
        public string VerticalAlignment { get => Style.VerticalAlignment; set => Style.VerticalAlignment = value; }
        public string TextAlignment { get => Style.Alignment; set => Style.Alignment = value; }
        public bool BoldStyle { get => Style.Bold ?? false; set => Style.Bold = value; }
        public bool ItalicStyle { get => Style.Italic ?? false; set => Style.Italic = value; }
        public bool UnderlineStyle { get => Style.Underline ?? false; set => Style.Underline = value; }

        /// <summary>
        /// Styles this cell by its field's style, when there is one: a header cell takes the
        /// field's header style; a data cell its data style, data type and format, and the alt
        /// text, cell colour and text colour that the field's rules give its value and the percent
        /// value.
        /// </summary>
        internal CellElement ApplyFieldStyle(FieldStyle fieldStyle, bool isHeader, object percentValue)
        {
            if (fieldStyle == null)
            {
                return this;
            }
            if (isHeader)
            {
                IsHeader = true;
                Style = fieldStyle.HeaderStyle ?? Style;
                return this;
            }
            var text = (string)Value;
            Style = fieldStyle.DataStyle ?? Style;
            DataType = fieldStyle.DataType;
            Format = fieldStyle.Format;
            AltText = ExportHelper.GetFormattedResult(text, fieldStyle.DataType, fieldStyle.AltText, percentValue, fieldStyle.Format);
            CellColorFormat = ExportHelper.GetFormattedResult(text, fieldStyle.DataType, fieldStyle.CellColor, percentValue, fieldStyle.Format);
            TextColorFormat = ExportHelper.GetFormattedResult(text, fieldStyle.DataType, fieldStyle.TextColor, percentValue, fieldStyle.Format);
            return this;
        }

        /// <inheritdoc cref="ExportElement.GetElementType"/>
        public override ExportElementType GetElementType() => ExportElementType.Cell;
    }
}
