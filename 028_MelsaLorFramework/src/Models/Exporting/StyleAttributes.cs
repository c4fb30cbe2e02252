/*
 * Holds the formatting of an exported cell or text: alignment, wrapping, font, colours, and column
 * width and row height. Nearly every setting is a string or a nullable value, so an unset one
 * stays null. Default is built once from the configured font settings and the export style
 * constants. Clone makes a shallow copy, and Equals compares the settings one by one.
 */
using System;
using MelsaLor.Framework.Constants;

namespace MelsaLor.Framework.Models.Exporting
{
    public class StyleAttributes : IEquatable<StyleAttributes>
    {
        static StyleAttributes()
        {
            // Default leaves VerticalAlignment, WordWrap, ColumnWidth and RowHeight null; Size is
            // the configured default font size turned into a string.
            Default = new StyleAttributes
            {
                Family = AdditionalReportStyleConfiguration.FontFamily,
                Size = AdditionalReportStyleConfiguration.FontSizeDefault.ToString(),
                Bold = ExportDataProperty.BoldStyle,
                Italic = ExportDataProperty.ItalicStyle,
                Underline = ExportDataProperty.UnderlineStyle,
                Color = ExportDataProperty.ColorStyle,
                BackgroundColor = ExportDataProperty.BackgroundColorStyle,
                Alignment = ExportDataProperty.AlignmentStyle,
                HighlightColor = ExportDataProperty.HighlightColorStyle
            };
        }
        
        /// <summary>
        /// This is one shared, writable instance, so a change made through it is seen by every
        /// user; Clone gives an independent copy.
        /// </summary>
        public static readonly StyleAttributes Default;

        public string Alignment { get; set; }
        public string VerticalAlignment { get; set; }
        public bool? WordWrap { get; set; }
        public string Family { get; set; }
        public string Size { get; set; }
        public bool? Bold { get; set; }
        public bool? Italic { get; set; }
        public bool? Underline { get; set; }
        public string Color { get; set; }
        public string BackgroundColor { get; set; }
        public string HighlightColor { get; set; }
        
        public double? ColumnWidth { get; set; }
        public double? RowHeight { get; set; }

        /// <summary>
        /// A copy of this style; every property is a string or a nullable value.
        /// </summary>
        public StyleAttributes Clone() => (StyleAttributes)MemberwiseClone();

        /// <summary>
        /// Strings compare by value, and two nullable values are equal when both are null. Other
        /// must not be null, because it is dereferenced without a check.
        /// </summary>
        public bool Equals(StyleAttributes other)
        {
            return this.Alignment == other.Alignment
                   && this.BackgroundColor == other.BackgroundColor
                   && this.Bold == other.Bold
                   && this.Color == other.Color
                   && this.ColumnWidth == other.ColumnWidth
                   && this.Family == other.Family
                   && this.HighlightColor == other.HighlightColor
                   && this.Italic == other.Italic
                   && this.RowHeight == other.RowHeight
                   && this.Size == other.Size
                   && this.Underline == other.Underline
                   && this.WordWrap == other.WordWrap;
        }
    }
}
