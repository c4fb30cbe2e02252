/*
 * Builds the styling pieces used when report elements are exported: inline border declarations for
 * grid cells, formatted cell values, and FieldStyle objects describing each field.
 * GetBorderInString reads six border entries from an element's title style and emits the edges
 * that suit a cell's position. FormatData chooses the regular, subtotal or grand-total format and
 * data type stored on a FieldStyle and runs the value through FormatExportValue and
 * GetFormattedResult. GetFieldStyle and GetFieldStyleForm build those FieldStyle objects from
 * element properties. For forms, UpdateFieldsStyleForm fills in the total settings afterwards, so
 * it has to run after the form styles exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using Newtonsoft.Json.Linq;

namespace MelsaLor.Exporting
{
    /// <summary>
    /// ExportHelper class
    /// </summary>
    public static partial class ExportHelper
    {
        #region GetBorderInString
        /// <summary>
        /// Gets the border in string.
        /// </summary>
        /// <param name="borderPosition">Border position</param>
        /// <param name="properties">Title properties</param>
        /// <param name="fullRow">Whether to get styles for full row.</param>
        /// <param name="fullColumn">Whether to get styles for full column (only used for Pie chart)</param>
        /// <returns>string</returns>
        public static string GetBorderInString(BorderPosition borderPosition, KeyValue properties, bool fullRow = false, bool fullColumn = false)
        {
            // Reads the border settings from the "titlestyle" node under the "_teltera" property.
            // Every position below draws its edges from these six entries.
            var borders = JObject.FromObject(properties["_teltera"])["titlestyle"];
            // Each switch case overwrites this, so nothing carries over between positions.
            var style = string.Empty;
            
            // Border styles
            var left = borders["left"];
            var right = borders["right"];
            var top = borders["top"];
            var bottom = borders["bottom"];
            // Horizontal and vertical are used wherever a cell's bottom or right edge is not the
            // outer edge of the block. The outer entries (top, left, right, bottom) apply only on
            // the block's boundary.
            var horizontal = borders["horizontal"];
            var vertical = borders["vertical"];
            // Only first-row cells write a top edge and only first-column cells write a left edge;
            // every cell writes its right and bottom. Each shared edge therefore comes from a
            // single cell, the one above or to the left.
            switch (borderPosition)
            {
                case BorderPosition.TopLeft:
                    // When fullRow is true this cell's bottom is the block's outer bottom, so it
                    // takes the bottom entry instead of the horizontal one. For example, fullRow
                    // false gives "border-bottom" built from horizontal. fullColumn switches the
                    // right edge between right and vertical in the same way.
                    style = string.Format("{0} {1} ", BuildInlineStyle("border-left", left), BuildInlineStyle("border-top", top)) + string.Format("{0} {1} ", BuildInlineStyle("border-bottom", fullRow ? bottom : horizontal), BuildInlineStyle("border-right", fullColumn ? right : vertical));
                    break;
                case BorderPosition.TopCenter:
                    style = string.Format("{0} {1} ", BuildInlineStyle("border-top", top), BuildInlineStyle("border-right", fullColumn ? right : vertical)) + BuildInlineStyle("border-bottom", fullRow ? bottom : horizontal);
                    break;
                case BorderPosition.TopRight:
                    // A top-right cell always uses the outer right edge, whatever fullColumn is;
                    // only the bottom edge depends on fullRow.
                    style = string.Format("{0} {1} ", BuildInlineStyle("border-top", top), BuildInlineStyle("border-right", right)) + BuildInlineStyle("border-bottom", fullRow ? bottom : horizontal);
                    break;
                case BorderPosition.MiddleLeft:
                    style = string.Format("{0} {1} ", BuildInlineStyle("border-left", left), BuildInlineStyle("border-right", fullColumn ? right : vertical)) + BuildInlineStyle("border-bottom", fullRow ? bottom : horizontal);
                    break;
                case BorderPosition.Middle:
                    // An interior cell writes only bottom and right, relying on its neighbours
                    // above and to the left for the other two edges.
                    style = string.Format("{0} {1} ", BuildInlineStyle("border-bottom", fullRow ? bottom : horizontal), BuildInlineStyle("border-right", fullColumn ? right : vertical));
                    break;
                case BorderPosition.MiddleRight:
                    style = string.Format("{0} {1} ", BuildInlineStyle("border-bottom", fullRow ? bottom : horizontal), BuildInlineStyle("border-right", right));
                    break;
                case BorderPosition.BottomLeft:
                    // Bottom-row cells always use the outer bottom entry, so fullRow has no effect
                    // from here down.
                    style = string.Format("{0} {1} ", BuildInlineStyle("border-left", left), BuildInlineStyle("border-bottom", bottom)) + BuildInlineStyle("border-right", fullColumn ? right : vertical);
                    break;
                case BorderPosition.BottomCenter:
                    style = string.Format("{0} {1}", BuildInlineStyle("border-bottom", bottom), BuildInlineStyle("border-right", fullColumn ? right : vertical));
                    break;
                case BorderPosition.BottomRight:
                    style = string.Format("{0} {1}", BuildInlineStyle("border-bottom", bottom), BuildInlineStyle("border-right", right));
                    break;
                case BorderPosition.Top:
                    // These six positions ignore fullRow and fullColumn. Top is a band spanning
                    // the full width, with outer top, left and right edges and an inner horizontal
                    // line below it.
                    style = string.Format("{0} {1} ", BuildInlineStyle("border-top", top), BuildInlineStyle("border-left", left)) + string.Format("{0} {1}", BuildInlineStyle("border-right", right), BuildInlineStyle("border-bottom", horizontal));
                    break;
                case BorderPosition.LeftRight:
                    style = string.Format("{0} {1} ", BuildInlineStyle("border-bottom", horizontal), BuildInlineStyle("border-left", left)) + BuildInlineStyle("border-right", right);
                    break;
                case BorderPosition.Bottom:
                    style = string.Format("{0} {1} ", BuildInlineStyle("border-left", left), BuildInlineStyle("border-right", right)) + BuildInlineStyle("border-bottom", bottom);
                    break;
                case BorderPosition.Left:
                    // Left is a column spanning the full height: outer left, top and bottom edges,
                    // with the inner vertical line on its right.
                    style = string.Format("{0} {1} ", BuildInlineStyle("border-left", left), BuildInlineStyle("border-top", top)) + string.Format("{0} {1}", BuildInlineStyle("border-bottom", bottom), BuildInlineStyle("border-right", vertical));
                    break;
                case BorderPosition.Center:
                    style = string.Format("{0} {1} ", BuildInlineStyle("border-top", top), BuildInlineStyle("border-bottom", bottom)) + BuildInlineStyle("border-right", vertical);
                    break;
                case BorderPosition.Right:
                    style = string.Format("{0} {1} ", BuildInlineStyle("border-top", top), BuildInlineStyle("border-bottom", bottom)) + BuildInlineStyle("border-right", right);
                    break;
                // Any position not listed gets no border at all.
                default:
                    return string.Empty;
            }

            // Several cases end with a trailing space from their format string; Trim removes it,
            // along with any space left by an empty BuildInlineStyle result.
            return style.Trim();
        }

        /// <summary>
        /// Formats the data.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="fieldStyle">The field style.</param>
        /// <param name="percentValue">The percent value.</param>
        /// <param name="isSubtotal">if set to <c>true</c> [is subtotal].</param>
        /// <param name="isGrandTotal">if set to <c>true</c> [is grand total].</param>
        /// <returns>System.String</returns>
        public static string FormatData(string value, FieldStyle fieldStyle, object percentValue = null, bool isSubtotal = false, bool isGrandTotal = false)
        {
            // Empty values, values with no style, and values IsNullValue recognises are returned
            // exactly as given, without formatting.
            if (string.IsNullOrEmpty(value) || fieldStyle == null || IsNullValue(value))
            {
                return value;
            }

            var result = value;
            // Subtotal rows use the subtotal format and type; otherwise the field's own format and
            // DataType are used.
            var dataFormat = isSubtotal ? fieldStyle.SubTotalDataFormat : fieldStyle.Format;
            var dataType = isSubtotal ? fieldStyle.SubTotalDataType : fieldStyle.DataType;

            // Grand-total settings win even when isSubtotal is also true.
            if (isGrandTotal)
            {
                dataFormat = fieldStyle.GrandTotalDataFormat;
                dataType = fieldStyle.GrandTotalDataType;
            }

            // With no format set, result keeps the raw value. excelFormat is only filled for the
            // call; this method does not return it.
            if (!string.IsNullOrEmpty(dataFormat))
            {
                var excelFormat = ExcelFormats.StringFormat;
                result = FormatExportValue(value, dataType, ref dataFormat, ref excelFormat);
            }

            var formattedResult = string.Empty;
            // Only regular (non-total) rows go through GetFormattedResult with the field's AltText
            // rules and percentValue. Total rows get an empty string here, so they always fall
            // back to result.
            formattedResult = isSubtotal || isGrandTotal
                                  ? string.Empty
                                  : GetFormattedResult(value, dataType, fieldStyle.AltText, percentValue, "");
            
            // A non-empty formatted result replaces the format-based value. If GetFormattedResult
            // returns empty, the value from FormatExportValue (or the raw value) is returned.
            return !string.IsNullOrEmpty(formattedResult) ? formattedResult : result;
        }
        #endregion
        #region Form export
        /// <summary>
        /// Gets the field style of a form.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="containerName">Name of the container.</param>
        /// <param name="position">The position.</param>
        /// <returns></returns>
        public static FieldStyle GetFieldStyleForm(Element element, string containerName, int position)
        {
            // Form fields get no header style and no general properties, so DataStyle is built
            // from the element alone. Subtotal and grand-total settings are left unset here;
            // UpdateFieldsStyleForm supplies them later.
            return new FieldStyle()
            {
                Name = element.Name,
                DataStyle = BuildStyleAttributesWithDefaults(element, null, null, null, false),
                Format = GetPrimaryText(element),
                AltText = BuildFormatRules(element, ElementConstants.AltText),
                CellColor = BuildFormatRules(element, ElementConstants.CellColor),
                TextColor = BuildFormatRules(element, ElementConstants.TextColor),
                DataType = GetDataType(element),
                CustomURL = element.Properties[ElementConstants.Properties].navigation.Value<string>("customUrl"),
                ContainerName = containerName,
                Position = position,
                Visible = element.IsVisible()
            };
        }

        /// <summary>
        /// Updates the fields style form.
        /// </summary>
        /// <param name="fieldsStyle">The fields style.</param>
        /// <param name="formFields">The form fields.</param>
        public static void UpdateFieldsStyleForm(List<FieldStyle> fieldsStyle, List<FormField> formFields)
        {
            foreach (var formField in formFields)
            {
                // Styles are matched to form fields by name. Only the first style with that name
                // is updated, and form fields with no matching style are skipped.
                var styleExport = fieldsStyle.FirstOrDefault(r => r.Name == formField.FieldName);
                if (styleExport != null)
                {
                    styleExport.SubTotalDataType = formField.SubtotalDataType;
                    styleExport.SubTotalDataFormat = formField.SubtotalFormat;
                    styleExport.GrandTotalDataType = formField.GrandtotalDataType;
                    styleExport.GrandTotalDataFormat = formField.GrandtotalFormat;
                }
            }
        }
        #endregion

        /// <summary>
        /// Gets the field style.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="generalProperties">The general properties.</param>
        /// <param name="containerName">Name of the container.</param>
        /// <param name="position">The position.</param>
        /// <param name="pivotHeader">if set to <c>true</c> [pivot header].</param>
        /// <param name="readAsGrid">Whether to read elements as if they are element "Grid"</param>
        /// <returns></returns>
        public static FieldStyle GetFieldStyle(Element element, KeyValue generalProperties, string containerName, int position, bool pivotHeader = false, bool readAsGrid = true)
        {
            // fieldWidth is never assigned in this method, so both style builders receive null for
            // it.
            double? fieldWidth = null;
            double? headerFontSize = null;

            dynamic specific = element.Properties[ElementConstants.Properties];

            // General font sizes are only read in grid mode. Otherwise generalFontSize stays null
            // and is never dereferenced.
            dynamic generalFontSize = readAsGrid ? generalProperties[ElementConstants.FontSize] : null;

            if (readAsGrid)
            {
                // The font size comes from the element's data-cell settings. If those exist but
                // have no "fontsize", it falls back to the general properties' data-cell font
                // size. If the element has no data-cell node, headerFontSize stays null.
                var dataCellStyle = specific[ElementConstants.DataCellsID];
                if (dataCellStyle != null)
                {
                    headerFontSize = (double?)dataCellStyle.Value<double?>("fontsize");
                    if (!headerFontSize.HasValue)
                    {
                        headerFontSize = (double?)generalFontSize[ElementConstants.DataCellsID].Value<double?>("fontsize");
                    }
                }
            }

            // HeaderStyle is built only when readAsGrid is true, while DataStyle is always built
            // with defaults. Each total's data type comes from GetNodeText and its format from
            // GetNestedText, both reading the same formatting node.
            return new FieldStyle()
            {
                Name = element.Name,
                HeaderStyle = readAsGrid ? BuildStyleAttributes(element, generalProperties, fieldWidth, headerFontSize, pivotHeader) : null,
                DataStyle = BuildStyleAttributesWithDefaults(element, generalProperties, fieldWidth, headerFontSize, pivotHeader),
                Format = GetPrimaryText(element),
                SubTotalDataType = GetNodeText(element, ElementConstants.SubTotalDataFormatting),
                SubTotalDataFormat = GetNestedText(element, ElementConstants.SubTotalDataFormatting),
                GrandTotalDataType = GetNodeText(element, ElementConstants.GrandTotalDataFormatting),
                GrandTotalDataFormat = GetNestedText(element, ElementConstants.GrandTotalDataFormatting),
                AltText = BuildFormatRules(element, ElementConstants.AltText),
                CellColor = BuildFormatRules(element, ElementConstants.CellColor),
                TextColor = BuildFormatRules(element, ElementConstants.TextColor),
                DataType = GetDataType(element),
                CustomURL = specific.navigation.Value<string>("customUrl"),
                ContainerName = containerName,
                Position = position,
                Visible = element.IsVisible(),
            };
        }
    }
}
