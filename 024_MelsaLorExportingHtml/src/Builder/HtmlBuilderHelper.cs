/*
 * Builds the HTML tags and CSS text that an HTML export of a designed report is made from. It
 * creates table cells, tables, images, page breaks and the document head, and writes CSS rule
 * strings for table borders, alternating backgrounds and font faces. It also expands bracketed
 * placeholders in template strings: each regex match is replaced, one after another, in a string
 * that is reassigned each time. BuildSmartTag does grand totals, then subtotals, then date-time
 * tags. BuildField hands non-image fields to a callback. BuildEmbeddedReport builds subreport
 * content once, caches it on the content object, and clears the shared context's DraftId only
 * while it works.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using HtmlTags;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using Newtonsoft.Json.Linq;

namespace MelsaLor.Exporting.Html.Builder
{
    public static partial class HtmlBuilderHelper
    {
        /// <summary>
        /// Name attribute values given to generated tags; ImageName is set by BuildImage and
        /// TableName by CreateTable.
        /// </summary>
        public const string FormName = "fN";
        public const string TableName = "g";
        public const string TableRowName = "gR";
        public const string ImageName = "iN";
        public const string TextRowName = "tR";
        public const string SeparatorName = "sN";
        public const string DescriptionName = "dN";
        public const string TitleName = "tN";
        public const char AttributeSeparator = ';';
        /// <summary>
        /// Format string: putting a tag name such as td in place of {0} gives a pattern whose group
        /// 1 lazily captures the content between an opening tag and the nearest closing tag.
        /// </summary>
        private const string TagContentPattern = "<{0}.*?>(.*?)<\\/{0}>";

        /// <summary>
        /// Returns a td with cellStyle that wraps a div with cellContentStyle. cellValue is
        /// appended as raw HTML and is not encoded, so callers must pass markup-safe text.
        /// </summary>
        public static HtmlTag CreateCellWithData(string cellValue, string cellContentStyle = null, string cellStyle = null)
        {
            HtmlTag tableContentCell = new HtmlTag("td").Attr("style", cellStyle);
            HtmlTag tableContentCellDiv = new HtmlTag("div").Attr("style", cellContentStyle);
            return tableContentCell.Append(tableContentCellDiv.AppendHtml(cellValue));
        }

        /// <summary>
        /// The paragraph gets the collapse class only when it is expandable. The run always gets an
        /// inline style built from the field's data style and its color rules, evaluated against
        /// value and percentValue.
        /// </summary>
        public static void ApplySeparatorStyle(HtmlTag paragraph, HtmlTag run, bool isExpandable, string value, FieldStyle fieldStyle, object percentValue = null)
        {
            if (isExpandable)
            {
                paragraph.AddClasses("collapse");
            }

            string styleString = GetStyleInStringForm(fieldStyle, value, percentValue);

            run.Attr("style", styleString);
        }

        public static void ApplyTableCellStyle(HtmlTag cell, string className)
        {
            cell.AddClass(className);
        }

        /// <summary>
        /// Bold is applied as an inline style on the cell, not as a class, so it overrides
        /// class-based weight rules.
        /// </summary>
        public static void ApplySubTotalStyle(HtmlTag cell)
        {
            cell.Style(Constant.HtmlExporting.CssAttribute.FontWeight, Constant.HtmlExporting.CssValue.Bold);
        }

        /// <summary>
        /// properties["table"] is used dynamically and must expose Value&lt;string&gt;, as a JToken
        /// does. The result is one declaration such as "&lt;BackgroundColor&gt;:value;", ready to
        /// be joined into an inline style.
        /// </summary>
        public static string CreateTableProperties(KeyValue properties)
        {
            dynamic tableStyle = properties["table"];
            object backgroundColor = tableStyle.Value<string>("backgroundColor");
            return string.Format("{0}:{1};", Constant.HtmlExporting.CssAttribute.BackgroundColor, backgroundColor);
        }

        /// <summary>
        /// Returns three groups of rules scoped to the class. The table's outer edges come from the
        /// top/left/right/bottom sections. Every td uses horizontal for top and bottom and vertical
        /// for left and right. Rows are set to inherit weight, background and color. An empty
        /// section adds nothing for that side.
        /// </summary>
        public static string CreateTableBorder(KeyValue properties, string tableClassName)
        {
            dynamic tableStyle = properties["table"];
            dynamic tableBorder = tableStyle["border"];
            var top = tableBorder["top"];
            var bottom = tableBorder["bottom"];
            var left = tableBorder["left"];
            var right = tableBorder["right"];
            var horizontal = tableBorder["horizontal"];
            var vertical = tableBorder["vertical"];

            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.Append(string.Format(".{0} {{", tableClassName));
            stringBuilder.Append(GetBorderProperties(top, "border-top"));
            stringBuilder.Append(GetBorderProperties(left, "border-left"));
            stringBuilder.Append(GetBorderProperties(right, "border-right"));
            stringBuilder.Append(GetBorderProperties(bottom, "border-bottom"));
            stringBuilder.Append("}");

            // Cells draw horizontal on both their top and bottom, and vertical on both their left
            // and right. With the collapse rule added below, neighbouring cell edges share one
            // line, so each interior grid line is drawn once.
            stringBuilder.Append(string.Format(".{0} td {{", tableClassName));
            stringBuilder.Append(GetBorderProperties(horizontal, "border-top"));
            stringBuilder.Append(GetBorderProperties(vertical, "border-left"));
            stringBuilder.Append(GetBorderProperties(vertical, "border-right"));
            stringBuilder.Append(GetBorderProperties(horizontal, "border-bottom"));
            stringBuilder.Append("}");

            // inherit makes tr take font weight, background and color from its parent, so styles
            // set on the table or tbody reach rows without being reset.
            stringBuilder.Append(string.Format(".{0} tr {{font-weight:inherit;}}", tableClassName));
            stringBuilder.Append(string.Format(".{0} tr {{background-color:inherit;}}", tableClassName));
            stringBuilder.Append(string.Format(".{0} tr {{color:inherit;}}", tableClassName));
            stringBuilder.Append(string.Format(".{0} {{border-collapse:collapse;}}", tableClassName));

            return stringBuilder.ToString();
        }

        /// <summary>
        /// A section with no entries yields an empty string. The cast requires the section to be a
        /// JContainer, otherwise an InvalidCastException is thrown. For width 1, color #000 and
        /// padding 4 the result is "border-top:1 solid #000;padding:4px;". The width is inserted as
        /// stored with no unit added, while padding always gets px.
        /// </summary>
        private static String GetBorderProperties(dynamic section, String position)
        {
            if (((JContainer)section).Count == 0)
            {
                return string.Empty;
            }
            object borderWidth = section.Value<string>(Constant.HtmlExporting.CssAttribute.BorderWidth);
            object borderColor = section.Value<string>(Constant.HtmlExporting.CssAttribute.Color);
            string paddingStyle = string.Format("padding:{0}{1};", section.Value<string>(Constant.HtmlExporting.CssAttribute.Padding), "px");

            // Argument order puts the border shorthand first and the padding declaration after it.
            string result = String.Format("{0}:{2} solid {3};{1}", position, paddingStyle, borderWidth, borderColor);
            return result;
        }

        #region 20003
        /// <summary>
        /// The format rules are evaluated by ExportHelper.GetFormattedResult. Only an exactly empty
        /// result leaves the cell untouched; any other result is set as the inline background
        /// color.
        /// </summary>
        public static void ApplyCellColorFormat(HtmlTag tableCell, string data, string dataType, List<FormatRule> cellColorFormats, object percentValue = null, string format = "")
        {
            string backgroundColor = ExportHelper.GetFormattedResult(data, dataType, cellColorFormats, percentValue, format);

            if (string.Equals(backgroundColor, string.Empty))
            {
                return;
            }

            tableCell.Style(Constant.HtmlExporting.CssAttribute.BackgroundColor, backgroundColor);
        }

        /// <summary>
        /// Same flow as ApplyCellColorFormat, but it sets the text color. The sum argument is
        /// passed where GetFormattedResult takes the percent value.
        /// </summary>
        public static void ApplyTextColorFormat(HtmlTag tableCell, string data, string dataType, List<FormatRule> textColorFormats, object sum = null, string format = "")
        {
            string color = ExportHelper.GetFormattedResult(data, dataType, textColorFormats, sum, format);

            if (string.Equals(color, string.Empty))
            {
                return;
            }

            tableCell.Style(Constant.HtmlExporting.CssAttribute.Color, color);
        }

        /// <summary>
        /// Returns CSS that colors alternate cells or rows of the class, or an empty string when
        /// neither flag is set. A blank color falls back to
        /// HtmlExportingBase.DefaultTableAlternativeRowColor. The two selectors match even
        /// positions (2, 4, 6) and odd positions (1, 3, 5) of tr or td.
        /// </summary>
        public static string CreateTableAlternativeBackground(bool isAlternatingColumn, bool isAlternatingRow, string tableClassName, bool isHorizontalGrid, bool hasColumnGroup, string alternativeBackgroundColor)
        {
            string rowEvenNumber = ":nth-child(2n+0)";
            string rowOddNumber = ":nth-child(2n+1)";

            if (string.IsNullOrWhiteSpace(alternativeBackgroundColor))
            {
                alternativeBackgroundColor = HtmlExportingBase.DefaultTableAlternativeRowColor;
            }

            if (!isHorizontalGrid)
            {
                // Both flags give a checkerboard. Even rows color their odd cells and odd rows
                // color their even cells, so with class t, row 2 cell 1 and row 1 cell 2 are
                // colored.
                if (isAlternatingColumn && isAlternatingRow)
                {
                    return string.Format("table.{0} tbody tr{1} td{2} {{ {3}: {4}; }} table.{5} tbody tr{6} td{7} {{ {8}: {9}; }}",
                                         tableClassName, rowEvenNumber, rowOddNumber,
                                         Constant.HtmlExporting.CssAttribute.BackgroundColor,
                                         alternativeBackgroundColor,
                                         tableClassName, rowOddNumber, rowEvenNumber,
                                         Constant.HtmlExporting.CssAttribute.BackgroundColor,
                                         alternativeBackgroundColor);
                }

                // Rows only: the rule targets odd tr elements themselves, for example "table.t
                // tbody tr:nth-child(2n+1) { <BackgroundColor>: <color>; }", so rows 1, 3, 5 are
                // tinted.
                if (isAlternatingRow)
                {
                    string result = string.Format("table.{0} tbody tr{1} {{ {2}: {3}; }}",
                                                      tableClassName, rowOddNumber,
                                                      Constant.HtmlExporting.CssAttribute.BackgroundColor,
                                                      alternativeBackgroundColor);
                    return result;
                }

                // Columns only: every odd td in every row is colored, which paints columns 1, 3,
                // 5.
                if (isAlternatingColumn) // colorful every column
                {
                    string colorEveryColumn = string.Format("table.{0} tbody td{1} {{ {2}: {3}; }}",
                                                tableClassName, rowOddNumber,
                                                Constant.HtmlExporting.CssAttribute.BackgroundColor,
                                                alternativeBackgroundColor);
                    return colorEveryColumn;
                }
            }
            else
            {
                // Horizontal grid: the cell parity flips when there is a column group. Without a
                // group, even rows color even cells and odd rows color odd cells; with a group the
                // two are swapped, shifting the checkerboard by one column.
                if (isAlternatingColumn && isAlternatingRow)
                {
                    return string.Format("table.{0} tbody tr{1} td{2} {{ {3}: {4}; }} table.{5} tbody tr{6} td{7} {{ {8}: {9}; }}",
                                         tableClassName, rowEvenNumber,
                                         !hasColumnGroup ? rowEvenNumber : rowOddNumber,
                                         Constant.HtmlExporting.CssAttribute.BackgroundColor,
                                         alternativeBackgroundColor,
                                         tableClassName, rowOddNumber,
                                         !hasColumnGroup ? rowOddNumber : rowEvenNumber,
                                         Constant.HtmlExporting.CssAttribute.BackgroundColor,
                                         alternativeBackgroundColor);
                }

                // Here the rule targets td inside odd rows instead of the tr, so the color is set
                // on the cells directly.
                if (isAlternatingRow)
                {
                    var evenRowStyle = string.Format("table.{0} tbody tr{1} td {{ {2}: {3}; }}",
                                                     tableClassName, rowOddNumber,
                                                     Constant.HtmlExporting.CssAttribute.BackgroundColor,
                                                     alternativeBackgroundColor);

                    return evenRowStyle;
                }

                // Without a column group the even columns (2, 4, 6) are colored; with a group the
                // odd columns are, the same one-column shift as above.
                if (isAlternatingColumn) // colorful every column
                {
                    var colorEveryColumn = string.Format("table.{0} tbody td{1} {{ {2}: {3}; }}",
                                                         tableClassName,
                                                         !hasColumnGroup ? rowEvenNumber : rowOddNumber,
                                                         Constant.HtmlExporting.CssAttribute.BackgroundColor,
                                                         alternativeBackgroundColor);

                    return colorEveryColumn;
                }
            }

            return string.Empty;
        }
        #endregion
        
        /// <summary>
        /// The given string becomes the src attribute unchanged, so the caller must supply a
        /// complete source value.
        /// </summary>
        public static HtmlTag BuildImage(string imageBinary)
        {
            var imageTag = new HtmlTag(HtmlExportingBase.HtmlTag.Image);
            imageTag.Attr("src", imageBinary);
            imageTag.Name(ImageName);
            return imageTag;
        }

        /// <summary>
        /// Each "[" + SubreportPartTag + "...]" placeholder is replaced by an embedded report's
        /// HTML. Group 1 has "&amp;gt;" removed, surrounding '&gt;' trimmed and HTML entities
        /// decoded, then it is compared by exact Equals with AssociateKey. The matches are found on
        /// the original input, so reassigning input does not affect the loop, and string.Replace
        /// swaps every copy of the matched text at once.
        /// </summary>
        public static string BuildEmbeddedReport(ReportPartForm reportPartForm, List<EmbeddedReportContent> embeddedReportContents, ExportContext context, HtmlDocument htmlDocument, int subReportLevel, string input)
        {
            // remove draft from export context (if any). Because the exporting will work with stable
            Guid? tmpDraftId = context.Setting.DraftId;
            context.Setting.DraftId = null;
            // The format puts a backslash before the tag, so the tag's first character is escaped
            // in the pattern; the lazy group stops at the first ']'.
            string regex = string.Format("\\[\\{0}(.*?)\\]", ExportDataProperty.SubreportPartTag);

            foreach (System.Text.RegularExpressions.Match match in System.Text.RegularExpressions.Regex.Matches(input, regex))
            {
                var tagValue = StringExtension.HtmlDecode(System.Text.RegularExpressions.Regex.Replace(match.Groups[1].Value, "&gt;", string.Empty).Trim('>'));
                var embeddedReportContent = embeddedReportContents.FirstOrDefault(item => item.AssociateKey.Equals(tagValue));
                // An unknown key still removes the placeholder; a short not-found paragraph takes
                // its place.
                if (embeddedReportContent == null)
                {
                    input = input.Replace(match.Value, string.Format("<p>Embedded report {0} not found.</p>", match.Groups[2].Value));
                    continue;
                }

                // Content is built only once per embedded report and stored in BuildContent, so
                // repeated placeholders and later calls with the same list reuse the stored HTML.
                if (string.IsNullOrEmpty(embeddedReportContent.BuildContent))
                {
                    var htmlBuilder = new HtmlBuilder();
                    var builderContent = htmlBuilder.BuildReportPartContent(embeddedReportContent.ExportData, context, subReportLevel, htmlDocument);
                    embeddedReportContent.BuildContent = new HtmlTag("div").Append(builderContent).ToString();
                }

                input = input.Replace(match.Value, embeddedReportContent.BuildContent);
            }

            // The caller's DraftId is put back after all placeholders are replaced, so later
            // exporting with the same context sees its original setting.
            context.Setting.DraftId = tmpDraftId;

            return input;
        }

        #region Latest 20003

        /// <summary>
        /// Order matters: grand totals are replaced with GrandTotalMapping, then subtotals with
        /// SubTotalMapping, then date-time tags. Each pass works on the previous pass's result.
        /// </summary>
        public static string BuildSmartTag(ExportData data, IDictionary<string, object> record, string input, List<FormElement> formElements, List<FieldStyle> fieldsStyle)
        {
            input = BuildTotalTag(false, input, record, formElements, fieldsStyle, data.Data.GrandTotalMapping);
            input = BuildTotalTag(true, input, record, formElements, fieldsStyle, data.Data.SubTotalMapping);
            input = BuildDateTimeTag(input);

            return input;
        }

        /// <summary>
        /// The inner pattern is wrapped by GetElementTotalUsageMatches into
        /// "\[(SubTotal)\((.*?)\)(.*?)\]" and matched case-insensitively. For "[SubTotal(Amount)]",
        /// group 2 is Amount. That alias picks a total element by exact, case-sensitive FieldAlias.
        /// </summary>
        private static string BuildTotalTag(bool isSubTotal, string input, IDictionary<string, object> record, List<FormElement> formElements, List<FieldStyle> fieldsStyle, List<object> mappings)
        {
            var grandTagMatches = GetElementTotalUsageMatches(isSubTotal ? @"(SubTotal)\((.*?)\)" : @"(GrandTotal)\((.*?)\)", input);
            var totalFormElements = isSubTotal ? formElements.OfType<FormSubTotal>().Select(x => (FormElement)x).ToList() : formElements.OfType<FormGrandTotal>().Select(x => (FormElement)x).ToList();

            foreach (Match match in grandTagMatches)
            {
                var formElement = totalFormElements.FirstOrDefault(item => item.FieldAlias.Equals(match.Groups[2].Value));
                var fieldStyle = fieldsStyle.FirstOrDefault(item => item.Name.Equals(formElement?.FieldAlias));

                var tagValue = GetTagValue(record, formElement, mappings);
                // A missing or hidden total element turns the tag into an empty string, so the
                // placeholder never reaches the output. Visible ones are formatted with their
                // field style, and the subtotal flag is passed to both flag parameters.
                var data = formElement != null && formElement.IsVisible ? ExportHelper.FormatData(tagValue, fieldStyle, null, isSubTotal, isSubTotal ? true : false) : string.Empty;

                input = input.Replace(match.Value, data);
            }

            return input;
        }

        /// <summary>
        /// Group 2 of each DateTimeUsage match, with "&amp;gt;" removed, is used as a .NET format
        /// string against local time in the current culture. An empty format yields the general "G"
        /// form, and an invalid one makes DateTime.ToString throw a FormatException.
        /// </summary>
        private static string BuildDateTimeTag(string input)
        {
            var dateTimeTagMatches = GetElementTotalUsageMatches(ExportDataProperty.DateTimeUsage, input);
            foreach (Match match in dateTimeTagMatches)
            {
                var format = Regex.Replace(match.Groups[2].Value, "&gt;", string.Empty);
                var replacement = DateTime.Now.ToString(format);
                input = input.Replace(match.Value, replacement);
            }

            return input;
        }

        #endregion 20003

        /// <summary>
        /// Returns one font-family declaration naming the Roboto face family declared by
        /// CreateRobotoFontFace.
        /// </summary>
        public static string GetGrandTotalLabelStyle()
        {
            return string.Format("font-family:{0};", Constant.HtmlExporting.CssValue.FontAttr.HtmlRobotoFontFormat);
        }

        /// <summary>
        /// Each field tag's group 2 picks a form field by alias, and the value is read from the
        /// record through fieldsMapping. A field with no style or a hidden style becomes an empty
        /// string. Image fields become an img tag whose src is the value. Any other field is
        /// rendered by the buildSubreport callback, which receives the alias, the value and the
        /// record.
        /// </summary>
        public static string BuildField(List<object> fieldsMapping, IDictionary<string, object> record, ReportPartForm reportPartForm, ExportSetting setting, int subReportLevel, string input, HtmlDocument htmlDocument, List<FormField> formFields, List<FieldStyle> fieldsStyle, Func<ReportPartForm, ExportSetting, int, string, dynamic, IDictionary<string, object>, List<object>, HtmlDocument, string> buildSubreport)
        {
            var fieldMatches = GetElementTotalUsageMatches(ExportDataProperty.FieldUsage, input);

            foreach (Match match in fieldMatches)
            {
                var formElement = formFields.FirstOrDefault(item => item.FieldAlias.Equals(match.Groups[2].Value));
                var value = ExportHelper.GetRecordValue(formElement?.FieldAlias, record, fieldsMapping);
                var data = string.Empty;

                var fieldStyle = fieldsStyle.FirstOrDefault(item => item.Name == formElement?.FieldAlias);
                if (fieldStyle != null && fieldStyle.Visible)
                {
                    var currentDataType = fieldsStyle.FirstOrDefault(item => item.Name == formElement?.FieldAlias)?.DataType;

                    if (string.Equals(currentDataType, ExportDataProperty.DataTypes.Image))
                    {
                        data = BuildImage(value).ToString();
                    }
                    else
                    {
                        data = buildSubreport(reportPartForm, setting, subReportLevel, formElement?.FieldAlias, value, record, fieldsMapping, htmlDocument);
                    }
                }

                input = input.Replace(match.Value, data);
            }

            return input;
        }

        #region Latest 20003

        /// <summary>
        /// Declarations are appended in order: common data style, then the background from
        /// CellColor rules, then the color from TextColor rules. In an inline style the last
        /// declaration for a property wins, so a matching rule overrides the static background and
        /// color from DataStyle.
        /// </summary>
        public static string GetStyleInStringForm(FieldStyle fieldStyle, dynamic value, dynamic percentValue = null)
        {
            StringBuilder result = new StringBuilder();
            StyleAttributes styleAttributes = fieldStyle.DataStyle;
            result.Append(GetCommonStyle(styleAttributes));

            // default cell color
            var background = ExportHelper.GetFormattedResult(value, fieldStyle.DataType, fieldStyle.CellColor, percentValue, fieldStyle.Format);
            if (!string.IsNullOrEmpty(background))
            {
                result.Append(String.Format("{0}:{1};", Constant.HtmlExporting.CssAttribute.BackgroundColor, background));
            }

            // default text color
            var color = ExportHelper.GetFormattedResult(value, fieldStyle.DataType, fieldStyle.TextColor, percentValue, fieldStyle.Format);
            if (!string.IsNullOrEmpty(color))
            {
                result.Append(String.Format("{0}:{1};", Constant.HtmlExporting.CssAttribute.Color, color));
            }

            return result.ToString();
        }

        #endregion 20003

        /// <summary>
        /// Returns empty when the attributes equal StyleAttributes.Default. Otherwise each set flag
        /// or color adds a declaration, and family, size and alignment are always appended even
        /// when empty. For example, a size of 12 gives "&lt;FontSize&gt;:12px;". HighlightColor
        /// comes after BackgroundColor, so it wins when both are set.
        /// </summary>
        public static string GetCommonStyle(StyleAttributes styleAttr)
        {
            if (styleAttr.Equals(StyleAttributes.Default))
            {
                return string.Empty;
            }

            StringBuilder result = new StringBuilder();

            if (ExportHelper.IsTrue(styleAttr.Bold))
            {
                result.Append(String.Format("{0}:{1};", Constant.HtmlExporting.CssAttribute.FontWeight, Constant.HtmlExporting.CssValue.Bold));
            }
            if (ExportHelper.IsTrue(styleAttr.Italic))
            {
                result.Append(String.Format("{0}:{1};", Constant.HtmlExporting.CssAttribute.FontStyle, Constant.HtmlExporting.CssValue.Italic));
            }
            if (ExportHelper.IsTrue(styleAttr.Underline))
            {
                result.Append(String.Format("{0}:{1};", Constant.HtmlExporting.CssAttribute.TextDecoration, Constant.HtmlExporting.CssValue.Underline));
            }
            if (!String.IsNullOrEmpty(styleAttr.BackgroundColor))
            {
                result.Append(String.Format("{0}:{1};", Constant.HtmlExporting.CssAttribute.BackgroundColor, styleAttr.BackgroundColor));
            }
            if (!String.IsNullOrEmpty(styleAttr.HighlightColor))
            {
                result.Append(String.Format("{0}:{1};", Constant.HtmlExporting.CssAttribute.BackgroundColor, styleAttr.HighlightColor));
            }
            if (!String.IsNullOrEmpty(styleAttr.Color))
            {
                result.Append(String.Format("{0}:{1};", Constant.HtmlExporting.CssAttribute.Color, styleAttr.Color));
            }
            result.Append(String.Format("{0}:{1};", Constant.HtmlExporting.CssAttribute.FontFamily, styleAttr.Family));
            result.Append(String.Format("{0}:{1}px;", Constant.HtmlExporting.CssAttribute.FontSize, styleAttr.Size));
            result.Append(String.Format("{0}:{1};", Constant.HtmlExporting.CssAttribute.TextAlign, styleAttr.Alignment));

            return result.ToString();
        }

        /// <summary>
        /// Builds the same style as GetCommonStyle, but as Style calls on a font element holding
        /// text as raw HTML. Alignment goes on the wrapping div because text-align acts on a
        /// block's inline content. Highlight is set after background, so it is the last background
        /// value given.
        /// </summary>
        public static HtmlTag GetStyleText(StyleAttributes styleAttr, string text)
        {
            HtmlTag resultContainer = new HtmlTag("div");
            HtmlTag result = new HtmlTag("font");

            if (ExportHelper.IsTrue(styleAttr.Bold))
            {
                result.Style(Constant.HtmlExporting.CssAttribute.FontWeight, Constant.HtmlExporting.CssValue.Bold);
            }
            if (ExportHelper.IsTrue(styleAttr.Italic))
            {
                result.Style(Constant.HtmlExporting.CssAttribute.FontStyle, Constant.HtmlExporting.CssValue.Italic);
            }
            if (ExportHelper.IsTrue(styleAttr.Underline))
            {
                result.Style(Constant.HtmlExporting.CssAttribute.TextDecoration, Constant.HtmlExporting.CssValue.Underline);
            }
            if (!String.IsNullOrEmpty(styleAttr.BackgroundColor))
            {
                result.Style(Constant.HtmlExporting.CssAttribute.BackgroundColor, styleAttr.BackgroundColor);
            }
            if (!String.IsNullOrEmpty(styleAttr.HighlightColor))
            {
                result.Style(Constant.HtmlExporting.CssAttribute.BackgroundColor, styleAttr.HighlightColor);
            }
            if (!String.IsNullOrEmpty(styleAttr.Color))
            {
                result.Style(Constant.HtmlExporting.CssAttribute.Color, styleAttr.Color);
            }
            result.Style(Constant.HtmlExporting.CssAttribute.FontFamily, styleAttr.Family);
            result.Style(Constant.HtmlExporting.CssAttribute.FontSize, string.Format("{0}px", styleAttr.Size));
            result.AppendHtml(text);

            resultContainer.Style(Constant.HtmlExporting.CssAttribute.TextAlign, styleAttr.Alignment);
            return resultContainer.Append(result);
        }

        /// <summary>
        /// An empty div whose page-break-after style forces a page break when the document is
        /// printed.
        /// </summary>
        public static HtmlTag CreateBreakPage()
        {
            return new HtmlTag("div").Style(Constant.HtmlExporting.CssAttribute.PageBreakAfter, Constant.HtmlExporting.CssValue.Always);
        }

        /// <summary>
        /// Only a UTF-8 charset meta tag is added to the head; all other content is appended by
        /// callers.
        /// </summary>
        public static HtmlDocument CreateHtmlDocument()
        {
            var result = new HtmlDocument();
            var meta = new HtmlTag("meta").Attr("charset", "utf-8");
            var head = result.Head.Append(meta);

            return result;
        }

        /// <summary>
        /// Zero cellspacing and cellpadding leave all spacing to CSS. The class is the one that the
        /// CreateTableBorder and CreateTableAlternativeBackground rules select on.
        /// </summary>
        public static HtmlTag CreateTable(string tableClassName)
        {
            var result = new HtmlTag("table").Attr("cellspacing", 0).Attr("cellpadding", 0).Name(TableName).AddClass(tableClassName);

            return result;
        }

        public static HtmlTag CreateRobotoFontFace(string webUrl, string rootPath)
        {
            var result = new HtmlTag("style");
            foreach (var fontName in ExportDataProperty.RobotoFont)
            {
                var isBold = fontName.IndexOf(Constant.HtmlExporting.CssValue.Bold, StringComparison.Ordinal) >= 0;
                var isItalic = fontName.IndexOf(Constant.HtmlExporting.CssValue.Italic, StringComparison.Ordinal) >= 0;

                var fontStyle = string.Format("{0}", (isBold ? Constant.HtmlExporting.CssAttribute.FontWeight + ":" + Constant.HtmlExporting.CssValue.Bold + ";" : string.Empty)
                                                     + (isItalic ? Constant.HtmlExporting.CssAttribute.FontStyle + ":" + Constant.HtmlExporting.CssValue.Italic + ";" : string.Empty));
                var fontface = result.AppendHtml(string.Format("@font-face {{font-family:{0};src:{1}{2}}}",
                                                                Constant.HtmlExporting.CssValue.FontAttr.HtmlRobotoFontFormat,
                                                                GetFontSource(webUrl, rootPath, fontName),
                                                                fontStyle));
            }

            return result;
        }

        public static HtmlTag CreateDefaultFontStyle()
        {
            var result = new HtmlTag("style");
            var fontFace = result.AppendHtml(string.Format("table {{font-family:{0};}}",
                                                Constant.HtmlExporting.CssValue.FontAttr.HtmlRobotoFontFormat));
            return result;
        }

        /// <summary>
        /// Returns empty when webUrl is empty. A webUrl that is not an absolute URI makes the Uri
        /// constructor throw. The same woff url is listed three times.
        /// </summary>
        private static string GetFontSource(string webUrl, string rootPath, string fontName)
        {
            if (string.IsNullOrEmpty(webUrl))
            {
                return string.Empty;
            }

            Uri baseUri = new Uri(webUrl);

            if (!string.IsNullOrEmpty(rootPath))
            {
                // The trailing delimiter is removed so the path does not get a doubled slash. For
                // example, a root path of "/app/" becomes "/app", giving "/app/fonts/F.woff".
                // Because it starts with a slash, this resolves against the host root of webUrl,
                // and an empty root path resolves to "/fonts/F.woff" the same way.
                if (rootPath.EndsWith(Constant.Estimator.Delimiter.StringForwardSlash))
                {
                    rootPath = rootPath.Remove(rootPath.Length - Constant.CommonConstant.One, Constant.CommonConstant.One);
                }
            }

            var url = new Uri(baseUri, string.Format("{0}/fonts/{1}.woff", rootPath, fontName)).AbsoluteUri;
            return string.Format("url('{0}') format('woff'), url('{1}') format('woff'), url('{2}') format('woff');", url, url, url);
        }

        /// <summary>
        /// The template is inserted unescaped, so it is regex syntax, and the trailing lazy group
        /// adds one more capture after the template's own groups. Matching ignores case and stops
        /// at the first ']'.
        /// </summary>
        private static MatchCollection GetElementTotalUsageMatches(string template, string input)
        {
            string pattern = string.Format(@"\[{0}(.*?)\]", template);
            return Regex.Matches(input, pattern, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// A null formElement passes a null alias to ExportHelper.GetRecordValue.
        /// </summary>
        private static string GetTagValue(IDictionary<string, object> record, FormElement formElement, List<object> mappingFields)
        {
            return ExportHelper.GetRecordValue(formElement?.FieldAlias, record, mappingFields);
        }
    }
}
