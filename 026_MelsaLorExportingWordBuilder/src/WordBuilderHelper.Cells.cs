using System;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.Exporting.Word.Builder
{
    public static partial class WordBuilderHelper
    {
        /// <summary>
        /// Draws one data cell of a grid, as the HTML grid does: the field's cell properties, the
        /// alternating background and colour rules, then either the field's sub-report (when the
        /// field has one and it exports) or the formatted value in the field's data paragraph
        /// style, linked to the field's custom URL when it has one.
        /// </summary>
        public static void FormatDataHandler(TableCell tableCell, object value, IDictionary<string, object> record, WordStyleDefinition styleDefinition, object percentValue,
            List<dynamic> fieldsMapping, List<Element> subReportElements, ExportSetting setting, int subReportLevel,
            Func<WordprocessingDocument, ExportSetting, int, IDictionary<string, object>, object, int?, string, string, int, List<OpenXmlElement>> buildSubreport,
            bool alternatingColumn, bool alternatingRow, bool oddColumn, bool oddRow, WordprocessingDocument package,
            Guid masterReportId, Guid reportPartId, List<string> logCacheCustomUrl, string alternativeBackgroundColor = "#efefef")
        {
            var fieldStyle = styleDefinition.FieldStyle;
            var text = ExportHelper.GetValueAsString(value);
            ApplyTableCellProperties(tableCell, styleDefinition.TableCellPropertiesData);
            SetAlternatingBackground(tableCell, alternatingColumn, alternatingRow, oddColumn, oddRow, alternativeBackgroundColor);
            ApplyCellColorFormat(tableCell, text, fieldStyle.DataType, fieldStyle.CellColor, percentValue, fieldStyle.Format);

            var subReportSetting = ExportHelper.GetSubReport(subReportElements ?? new List<Element>(), fieldStyle.Name);
            var subReport = subReportSetting == null ? null
                : buildSubreport(package, setting, subReportLevel, record, subReportSetting, null, fieldStyle.Name, fieldStyle.ContainerName, fieldStyle.Position);
            if (subReport != null)
            {
                tableCell.Append(subReport);
                // A cell must end in a paragraph.
                if (!(tableCell.LastChild is Paragraph))
                {
                    tableCell.Append(new Paragraph());
                }
                return;
            }

            var paragraph = new Paragraph();
            ApplyParagraphProperties(paragraph, styleDefinition.ParagraphStyleIdData);
            var run = CreateRunWithText(ExportHelper.FormatData(text, fieldStyle, percentValue));
            ApplyRunColorFormat(run, text, fieldStyle.DataType, fieldStyle.TextColor, percentValue, false, fieldStyle.Format);
            if (!string.IsNullOrEmpty(fieldStyle.CustomURL))
            {
                var url = ExportHelper.CreateCustomUrl(subReportSetting, record, fieldsMapping, setting, fieldStyle.CustomURL, text);
                var relationship = package.MainDocumentPart.AddHyperlinkRelationship(new Uri(url, UriKind.RelativeOrAbsolute), true);
                ApplyHyperlinkStyle(run);
                paragraph.Append(new Hyperlink(run) { Id = relationship.Id });
            }
            else
            {
                paragraph.Append(run);
            }
            tableCell.Append(paragraph);
        }

        /// <summary>
        /// Draws one value cell of a pivot as a grid data cell; without a fixed-width column the
        /// cell does not wrap (its column takes the text's width), and a row expander's cell is
        /// indented as a group title.
        /// </summary>
        public static void DrawDataCell(TableCell tableCell, object value, object record, WordStyleDefinition styleDefinition, object percentValue,
            List<dynamic> fieldsMapping, List<Element> subReportElements, ExportSetting setting, int subReportLevel,
            Func<WordprocessingDocument, ExportSetting, int, IDictionary<string, object>, object, int?, string, string, int, List<OpenXmlElement>> buildSubreport,
            bool alternatingColumn, bool alternatingRow, bool oddColumn, bool oddRow, WordprocessingDocument package,
            Guid masterReportId, Guid reportPartId, List<string> logCacheCustomUrl, bool hasNoFixedWidthColumn, bool isRowExpander,
            string alternativeBackgroundColor = "#efefef")
        {
            FormatDataHandler(tableCell, value, record as IDictionary<string, object>, styleDefinition, percentValue, fieldsMapping, subReportElements, setting,
                subReportLevel, buildSubreport, alternatingColumn, alternatingRow, oddColumn, oddRow, package, masterReportId, reportPartId,
                logCacheCustomUrl, alternativeBackgroundColor);
            if (hasNoFixedWidthColumn)
            {
                tableCell.TableCellProperties.NoWrap = new NoWrap();
            }
            var paragraph = tableCell.GetFirstChild<Paragraph>();
            if (isRowExpander && paragraph != null)
            {
                paragraph.ParagraphProperties = paragraph.ParagraphProperties ?? new ParagraphProperties();
                paragraph.ParagraphProperties.Indentation = new Indentation() { Left = PixelsToDxas(GetPaddingGroup()) };
            }
        }

        /// <summary>
        /// The element to place for a header/footer item; an item that drew nothing gives an empty
        /// paragraph.
        /// </summary>
        public static OpenXmlElement ToOpenXmlElement(OpenXmlElement element)
        {
            return element ?? new Paragraph();
        }
    }
}
