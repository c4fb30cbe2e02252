/*
 * Turns raw export cell strings into display or Excel-ready text, while reporting back through ref
 * parameters the number/date pattern and the ExcelFormats value the writer should use.
 * FormatExportValue routes by data type: date strings go through GetLocalizedDateFormat and
 * ParseDateInFormat, numeric ones through FormatDecimalValue, and "money" through
 * FormatSecondsAsDate. The rest of the file builds StyleAttributes from nested JSON element
 * properties, sets the context's PageBreak flag from the export data, checks smart-tag visibility
 * in report HTML, and formats the current time shifted by an hour offset.
 */
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Utility;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using MelsaLor.Framework.Constants;
using System.Resources;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using MelsaLor.Logging;
using HtmlAgilityPack;
using System.Text.RegularExpressions;
using System.Drawing;
using MelsaLor.Framework.Models.Contexts;
using Newtonsoft.Json.Linq;

namespace MelsaLor.Exporting
{
    public static partial class ExportHelper
    {

        /// <summary>
        /// Callers must pass jsFormat and excelFormat in by ref because each branch may overwrite
        /// them; a format that matches no branch returns data unchanged and leaves both as they
        /// came in.
        /// </summary>
        private static string FormatExportValue(string data, string format, ref string jsFormat, ref ExcelFormats excelFormat, bool excelExport = false)
        {
            var formatedData = FormatDataType(data, format);
            // An empty datetime value still sets the Excel date format and clears jsFormat, so the
            // writer gets a consistent cell type for blank dates.
            if (format == "datetime" || format == "datetimeupdown")
            {
                if (string.IsNullOrEmpty(data))
                {
                    excelFormat = ExcelFormats.DateTimeExcelFormat;
                    jsFormat = String.Empty;
                    return string.Empty;
                }

                return FormatDecimalValue(formatedData, ref jsFormat, ref excelFormat, excelExport);
            }
            if (format == "date")
            {
                return FormatDateTimeValue(data, ref jsFormat, ref excelFormat, excelExport);
            }
            if (format == "money")
            {
                return FormatSecondsAsDate(data, jsFormat, ref excelFormat);
            }
            if (format == "decimal")
            {
                // Only when FormatDataType yields no bool are the decimal Excel format and a
                // cleared jsFormat used; otherwise ExcelFormats.Decimal is chosen and jsFormat is
                // kept.
                if ((formatedData as bool?) == null)
                {
                    excelFormat = ExcelFormats.DecimalExcelFormat;
                    jsFormat = String.Empty;
                }
                else
                    excelFormat = ExcelFormats.Decimal;
            }
            return data;
        }

        /// <summary>
        /// jsFormat is taken by value, so the normalized pattern is not passed back. The number is
        /// read as seconds added to midnight today: "3661" with pattern "HH:mm:ss" gives
        /// "01:01:01".
        /// </summary>
        private static string FormatSecondsAsDate(string data, string jsFormat, ref ExcelFormats excelFormat)
        {
            // Money is the default; it is kept for empty data and for values that don't parse as
            // double.
            excelFormat = ExcelFormats.Money;

            if (String.IsNullOrEmpty(data))
            {
                return data;
            }
            // With no pattern the value is returned as is, and the column is marked as a whole
            // number instead.
            if (String.IsNullOrEmpty(jsFormat))
            {
                excelFormat = ExcelFormats.NumberNoDecimal;
                return data;
            }

            double seconds;
            if (double.TryParse(data, out seconds))
            {
                DateTime date = DateTime.Today.AddSeconds(seconds);
                jsFormat = NormalizeDateFormat(jsFormat);
                return date.ToString(jsFormat);
            }
            return data;
        }

        /// <summary>
        /// Strips single and double quotes from a pattern and replaces each character with code 183
        /// by the character with code 46, leaving every other character alone.
        /// </summary>
        private static string NormalizeDateFormat(string data)
        {
            var result = data;
            if (result.Contains("'"))
            {
                result = result.Replace("'", string.Empty);
            }
            if (result.Contains("\""))
            {
                result = result.Replace("\"", string.Empty);
            }
            if (result.Contains((char)183))
            {
                result = result.Replace((char)183, (char)46);
            }
            return result;
        }

        /// <summary>
        /// The value is used as a decimal only when it boxes one; anything else, such as a string
        /// from FormatDataType, is returned via ToString with the generic decimal Excel format. The
        /// value must not be null there, since ToString is called on it.
        /// </summary>
        private static string FormatDecimalValue(object value, ref string format, ref ExcelFormats excelFormat, bool excelExport = false)
        {
            var decimalValue = value as decimal?;
            if (decimalValue == null)
            {
                excelFormat = ExcelFormats.DecimalExcelFormat;
                format = string.Empty;
                return value.ToString();
            }

            decimal number = (decimal)value;
            excelFormat = ExcelFormats.Decimal;
            // The word formats are mapped to their short forms first, so "currency" and "integer"
            // fall into the "n" case and "percentage" into "p"; a suffix survives, e.g.
            // "currency1" becomes "n1".
            format = format.Replace("currency", "n");
            format = format.Replace("integer", "n");
            format = format.Replace("percentage", "p");
            string sFormat = format;
            switch (sFormat)
            {
                // Rounds to an integer; for Excel the digits stay unformatted so the sheet applies
                // its own format, otherwise group separators are added: 1234.5 becomes "1,234" via
                // banker's rounding in Math.Round.
                case "n":
                    excelFormat = ExcelFormats.NumberNoDecimal;
                    format = "n0";
                    var valueRound = Math.Round(number);
                    return excelExport ? valueRound.ToString() : valueRound.ToString("n0");
                // Here n1, n2 and n3 scale to thousands, millions and billions with one decimal
                // and a suffix, e.g. 1234567 becomes "1,234.6K", "1.2M" and "0B" respectively.
                case "n1":
                    excelFormat = ExcelFormats.NumberSingleDecimalPoint;
                    return Math.Round(number / 1000, 1).ToString("#,##0.#") + "K";
                case "n2":
                    excelFormat = ExcelFormats.NumberTwoDecimalPoints;
                    return Math.Round(number / 1000000, 1).ToString("#,##0.#") + "M";
                case "n3":
                    excelFormat = ExcelFormats.NumberThreeDecimalPoints;
                    return Math.Round(number / 1000000000, 1).ToString("#,##0.#") + "B";
                // The number is not multiplied by 100, so it must already be a percentage: 45.6
                // becomes "46%", or "46" when exporting to Excel.
                case "0p":
                case "p":
                    excelFormat = ExcelFormats.PercentageNoDecimal;
                    format = "0";
                    return number.ToString("#,##0") + (excelExport ? String.Empty : "%");
                // Every one- and two-decimal percentage variant shares the one-decimal output,
                // e.g. 45.67 becomes "45.7%".
                case "0p1":
                case "p1":
                case "0p2":
                case "p2":
                    excelFormat = ExcelFormats.PercentageSingleDecimalPoint;
                    format = "0";
                    return number.ToString("0.0") + (excelExport ? String.Empty : "%");
                default:
                    {
                        // Excel exports get the raw number and leave formatting to the sheet;
                        // otherwise the format is passed to decimal.ToString as a .NET pattern.
                        if (excelExport)
                        {
                            excelFormat = ExcelFormats.DecimalExcelFormat;
                            return number.ToString();
                        }

                        return number.ToString(format);
                    }
            }
        }

        /// <summary>
        /// Maps the format to the user's localized variant first, then lets ParseDateInFormat
        /// decide the value, the pattern and the Excel format, copying the last two back to the
        /// caller.
        /// </summary>
        private static string FormatDateTimeValue(string value, ref string jsFormat, ref ExcelFormats excelFormat, bool excelExport = false)
        {
            jsFormat = GetLocalizedDateFormat(jsFormat);
            DateTimeInFormat valueFormat = ParseDateInFormat(jsFormat, value, excelExport);
            excelFormat = valueFormat.ExcelFormat;
            jsFormat = valueFormat.Format;
            return valueFormat.Value;
        }

        /// <summary>
        /// ExportDataProperty.DateTimeFormats is searched for the first row that contains the
        /// format ignoring case; the entry at position 1 is returned for "mm/dd/yyyy" users,
        /// position 2 for "dd/mm/yyyy", and position 0 for any other user format. A format found in
        /// no row is returned unchanged.
        /// </summary>
        private static string GetLocalizedDateFormat(string jsFormat)
        {
            var jsFormatCanvert = jsFormat;
            var dateFormatUser = UserContext.Current.CurrentUser.DateFormat;
            var indexFormat = 0;
            if (dateFormatUser.Equals("mm/dd/yyyy", StringComparison.OrdinalIgnoreCase))
            {
                indexFormat = 1;
            }
            else if (dateFormatUser.Equals("dd/mm/yyyy", StringComparison.OrdinalIgnoreCase))
            {
                indexFormat = 2;
            }
            var listTelteraJsDateFormat = ExportDataProperty.DateTimeFormats.FirstOrDefault(c => c.Any(fm => String.Equals(fm, jsFormatCanvert, StringComparison.OrdinalIgnoreCase)));
            if (listTelteraJsDateFormat == null)
            {
                return jsFormatCanvert;
            }
            return listTelteraJsDateFormat[indexFormat];
        }

        /// <summary>
        /// A culture-aware parse is tried first, then the compact forms "yyyyMM" and "yyyyMMdd", so
        /// "202305" is read as May 2023.
        /// </summary>
        private static DateTimeInFormat ParseDateInFormat(string jsFormat, string value, bool excelExport)
        {
            DateTime dateTime;
            bool isValid = DateTime.TryParse(value, out dateTime);
            if (!isValid)
            {
                isValid = DateTime.TryParseExact(value, new[]
				{
					"yyyyMM",
					"yyyyMMdd"
				}, null, DateTimeStyles.None, out dateTime);
            }
            var valueFormat = new DateTimeInFormat
            {
                ExcelFormat = ExcelFormats.DateTimeExcelFormat,
                Format = string.Empty
            };

            // Empty input is checked only after parsing, and returns an empty value with the date
            // Excel format and an empty pattern.
            if (string.IsNullOrEmpty(value))
            {
                valueFormat.Value = string.Empty;
                return valueFormat;
            }

            string dateFormatUser;

            switch (jsFormat)
            {
                // A parsed date longer than four characters yields year and quarter, e.g.
                // "2023-05-10" gives "2023-Q2"; otherwise the text is split and used only if it
                // yields exactly two parts.
                case "yyyyQ":
                    if (isValid && value.Length > 4)
                    {
                        valueFormat.Value = string.Format("{0}-Q{1}", dateTime.Year, GetQuarterFromMonth(dateTime.Month));
                        break;
                    }
                    var valueQuater = SplitDateParts(value);
                    valueFormat.Value = valueQuater.Length == 2 ? string.Format("{0}-Q{1}", valueQuater[0], valueQuater[1]) : value;
                    break;
                case "Q":
                    // A value that is not a date is read as the quarter number itself; int.Parse
                    // throws if it is not an integer.
                    valueFormat.Value = string.Format("Q{0}", isValid ? GetQuarterFromMonth(dateTime.Month) : int.Parse(value));
                    break;
                case "yyyyW":
                    // For parsed dates the week number from GetWeekNumber fills the first slot and
                    // the year the second; split text puts its second part first.
                    if (isValid && value.Length > 4)
                    {
                        valueFormat.Value = string.Format("{0}-W{1}", GetWeekNumber(dateTime), dateTime.Year);
                        break;
                    }
                    string[] valueWeek = SplitDateParts(value);
                    valueFormat.Value = valueWeek.Length == 2 ? string.Format("{0}-W{1}", int.Parse(valueWeek[1]).ToString("n0"), valueWeek[0]) : value;
                    break;
                case "M":
                    // Month and day numbers are cast to the named enums and rendered with
                    // ToString; a number with no matching member prints as the number. DayOfWeek
                    // counts Sunday as 0, so one is added to give 1 to 7.
                    valueFormat.Value = ((TelteraMonthInYear)(isValid ? dateTime.Month : int.Parse(value))).ToString();
                    break;
                case "DD":
                    valueFormat.Value = ((TelteraDayOfWeek)(isValid ? (int)dateTime.DayOfWeek + 1 : int.Parse(value))).ToString();
                    break;
                default:
                    dateFormatUser = UserContext.Current.CurrentUser.DateFormat;
                    // The user's pattern is adapted to .NET casing, where lowercase "mm" would
                    // mean minutes.
                    dateFormatUser = dateFormatUser.Replace("mm", "MM").Replace("dddd", "DD");

                    if (jsFormat.Equals("dateFormat"))
                    {
                        jsFormat = dateFormatUser;
                    }
                    // These three format names mark the column for Excel date handling and set the
                    // returned pattern to "n0".
                    if (jsFormat.Equals("datetime") || jsFormat.Equals("date") || jsFormat.Equals("dateRest"))
                    {
                        valueFormat.ExcelFormat = ExcelFormats.DateTimeExcelFormat;
                        valueFormat.Format = "n0";
                    }

                    // "datetime" and "dateRest" are replaced before "date" so the shorter name
                    // doesn't rewrite part of the longer ones.
                    jsFormat = jsFormat.Replace("shortDate", "MM/dd/yyyy")
                                       .Replace("mediumDate", "MMM d, yyyy")
                                       .Replace("datetime", "M/d/yyyy h:mm:ss tt")
                                       .Replace("dateRest", "M/d/yyyy")
                                       .Replace("date", "M/d/yyyy");


                    jsFormat = NormalizeDateFormat(jsFormat);
                    if (isValid)
                    {
                        // An empty pattern would make ToString use the culture default, so a fixed
                        // date-and-time pattern is used instead.
                        if (string.IsNullOrEmpty(jsFormat))
                            valueFormat.Value = dateTime.ToString("M/d/yyyy h:mm:ss tt");
                        else
                            valueFormat.Value = dateTime.ToString(jsFormat);
                    }
                    else
                    {
                        int wholeNumber;
                        // Unparsed input is formatted with separators only for integers with the
                        // "n0" pattern; any other value is returned untouched.
                        if (int.TryParse(value, out wholeNumber))
                        {
                            if (jsFormat.Equals("n0"))
                            {
                                valueFormat.Value = wholeNumber.ToString("n0");
                                break;
                            }
                        }
                        valueFormat.Value = value;
                    }
                    break;
            }

            return valueFormat;
        }


        /// <summary>
        /// The week number follows the current culture's calendar, week rule and first day of week,
        /// so the same date can yield different weeks under different cultures.
        /// </summary>
        private static string GetWeekNumber(DateTime dateTime)
        {
            var calenderInfo = DateTimeFormatInfo.CurrentInfo;
            var calendar = calenderInfo.Calendar;
            var numWeekOfYear = calendar.GetWeekOfYear(dateTime, calenderInfo.CalendarWeekRule, calenderInfo.FirstDayOfWeek);
            return numWeekOfYear.ToString("n0");
        }

        /// <summary>
        /// Maps months 1 to 12 onto quarters 1 to 4: month 5 gives 5/3 = 1.67, rounded up to 2.
        /// </summary>
        private static int GetQuarterFromMonth(int month)
        {
            return (int)Math.Ceiling((decimal)month / 3);
        }
        /// <summary>
        /// Splits at each point where a letter or apostrophe is directly followed by a digit; text
        /// with no such point comes back as one part.
        /// </summary>
        private static string[] SplitDateParts(string value)
        {
            return Regex.Split(value, @"(?<=['A-Za-z'])(?=[0-9])");
        }

        private static string BuildInlineStyle(string format, JToken jToken)
        {
            // An empty token gives an empty string. Braces are doubled so String.Format emits
            // literal JSON braces, and values are inserted as they are; a null prefix or suffix
            // becomes an empty string.
            if (jToken.Any())
            {
                string template =
                 @"{{""label"":""{0}"",""format"":""{1}"",""prefix"":""{2}"",""suffix"":""{3}""}}";
                return String.Format(template, format, jToken.Value<string>("label") + "", jToken.Value<string>("prefix"), jToken.Value<string>("suffix"));
            }
            return string.Empty;
        }

        /// <summary>
        /// Alignment, vertical alignment and word wrap come from the element's elementData first
        /// and fall back to the header cell's; font settings read one level deeper, from the nested
        /// elementData of each. Both property bags must hold these keys, as the tokens are indexed
        /// without null checks.
        /// </summary>
        private static StyleAttributes BuildStyleAttributes(Element element, KeyValue headerCellStyle, double? defaultHeight, double? defaultWidth, bool isTotalCell)
        {

            var cssStyle = element.Properties;

            var headerStyle = (JToken)headerCellStyle["elementData"];
            var eleDataJson = (JToken)cssStyle["elementData"];
            var eleStyleJson = (JToken)cssStyle["styleData"];

            var eleData = headerStyle["elementData"];
            var eleStyle = eleDataJson["elementData"];

            var result = new StyleAttributes();

            result.Alignment = eleDataJson.Value<string>("textalign") ??
                               headerStyle.Value<string>("textalign");
            result.VerticalAlignment = eleDataJson.Value<string>("verticalalign") ??
                               headerStyle.Value<string>("verticalalign");
            result.WordWrap = eleDataJson.Value<bool?>("wordwrap") ?? headerStyle.Value<bool?>("wordwrap");
            result.Family = eleStyle.Value<string>("Family") ?? eleData.Value<string>("Family");
            result.Size = eleStyle.Value<string>("Size") ??
                         eleData.Value<string>("Size");
            result.Bold = eleStyle.Value<bool?>("Bold") ??
                          eleData.Value<bool?>("Bold");
            result.Italic = eleStyle.Value<bool?>("Italic") ??
                            eleData.Value<bool?>("Italic");
            result.Underline = eleStyle.Value<bool?>("Underline") ??
                               eleData.Value<bool?>("Underline");
            result.Color = eleStyle.Value<string>("Color") ??
                              eleData.Value<string>("Color");
            // The ?? binds tighter than ?:, so total cells always get the fixed total background
            // and other cells take the element's color, then the header's.
            result.BackgroundColor = isTotalCell ? ExportConstant.DefaulTotalBgColor : eleStyle.Value<string>("backgroundColor") ??
                                       eleData.Value<string>("backgroundColor");
            result.RowHeight = defaultHeight;
            var columnWidth = eleStyleJson["display"];
            // Width is read from styleData.display when that token exists, otherwise the given
            // default width is used.
            result.ColumnWidth = (columnWidth != null ? columnWidth.Value<double?>("width") : null) ?? defaultWidth;

            return result;
        }

        /// <summary>
        /// Unlike BuildStyleAttributes, font settings come only from the element's styleData, and
        /// the cell style supplies only alignment fallbacks, so cellStyle may be null for ordinary
        /// cells.
        /// </summary>
        private static StyleAttributes BuildStyleAttributesWithDefaults(Element element, KeyValue cellStyle, double? defaultHeight, double? defaultWidth, bool isTotalCell = false)
        {
            var cssStyle = element.Properties;
            var eleDataJson = cellStyle != null && cellStyle.ContainsKey("elementData") ? (JToken)cellStyle["elementData"] : null;
            var eleStyleJson = (JToken)cssStyle["styleData"];

            var eleStyle = eleStyleJson["elementData"];
            var bg = eleStyle.Value<string>("backgroundColor");
            // Total cells take the background from the element's nested elementData, then the cell
            // style's, and read cellStyle without a null check, so a total cell needs a cell style
            // with elementData.
            if (isTotalCell)
            {
                var tEleDataJson = (JToken)cssStyle["elementData"];
                var tEleStyle = tEleDataJson["elementData"];
                var tCellStyle = (JToken)cellStyle["elementData"];
                var tCellEleStyle = tCellStyle["elementData"];
                bg = tEleStyle.Value<string>("backgroundColor") ?? tCellEleStyle.Value<string>("backgroundColor");
            }

            var result = new StyleAttributes();
            result.Alignment = eleStyleJson.Value<string>("textalign") ?? (eleDataJson != null ? eleDataJson.Value<string>("textalign") : null);
            result.VerticalAlignment = eleStyleJson.Value<string>("verticalalign") ?? (eleDataJson != null ? eleDataJson.Value<string>("verticalalign") : null);
            result.WordWrap = eleStyle.Value<bool?>("wordwrap");
            result.Family = eleStyle.Value<string>("Family");
            result.Size = eleStyle.Value<string>("Size");
            result.Bold = eleStyle.Value<bool?>("Bold");
            result.Italic = eleStyle.Value<bool?>("Italic");
            result.Underline = eleStyle.Value<bool?>("Underline");
            result.Color = eleStyle.Value<string>("Color");
            result.BackgroundColor = bg;
            result.RowHeight = defaultHeight;
            var columnWidth = eleStyleJson["display"];
            result.ColumnWidth = (columnWidth != null ? columnWidth.Value<double?>("width") : null) ?? defaultWidth;
            return result;
        }

        /// <summary>
        /// Reads the mergecells flag from the designer's display settings.
        /// </summary>
        private static bool GetBoolSetting(KeyValue designer)
        {
            var display = (JToken)designer["display"];
            return display.Value<bool>("mergecells");
        }

        /// <summary>
        /// The three page-break helpers only ever set PageBreak to true and never clear it, so
        /// running them in any order leaves it true if any of their checks holds.
        /// </summary>
        private static void ApplySeparatorPageBreak(ExportContext context)
        {
            if (CheckPageBreakAfterSeparator(context.Data))
            {
                context.Setting.PageBreak = true;
            }
        }

        private static void ApplyPageBreakPerColumns(ExportContext context)
        {
            if (GetPageBreakPerExportColumns(context.Data))
            {
                context.Setting.PageBreak = true;
            }
        }

        private static void ApplyPageBreakAfterEntries(ExportContext context)
        {
            // One matching entry is enough, so the loop stops at the first.
            foreach (ExportData data in context.Data)
            {
                if (GetPageBreakAfterEachEntry(data))
                {
                    context.Setting.PageBreak = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Collects span elements by depth-first search, stopping at each span, so spans nested
        /// inside another span are not returned separately.
        /// </summary>
        private static List<HtmlNode> FindChildNodesByName(HtmlNode htmlNode)
        {
            var children = htmlNode.ChildNodes;
            var result = new List<HtmlNode>();
            if (!htmlNode.HasChildNodes)
            {
                return result;
            }
            foreach (var tdChild in children)
            {
                if (tdChild.Name.Equals("span"))
                {
                    result.Add(tdChild);
                }
                else
                {
                    result.AddRange(FindChildNodesByName(tdChild));
                }
            }
            return result;
        }

        public static bool IsSmartTagInvisible(string smartTagFieldAlias, HtmlNode htmlNode)
        {
            // Finds tables whose field data attribute equals the alias, then reports true if any
            // span under them has a visible data attribute of exactly "false".
            return (htmlNode.Descendants("table").Where(t => t.GetDataAttribute("field") != null && t.GetDataAttribute("field").Value == smartTagFieldAlias)
                .SelectMany(FindChildNodesByName)
                .Any(c => c.GetDataAttribute("visible") != null && c.GetDataAttribute("visible").Value == "false"));
        }

        /// <summary>
        /// The offset is in hours and may be fractional: 5.5 adds five hours thirty minutes to the
        /// UTC time. The result is rendered with the current culture before FormatData parses and
        /// reformats it as a date-time field.
        /// </summary>
        public static string GetCurrentDateWithTimestampOffset(decimal timestampOffset, dynamic itemFormat, string userDateFormat)
        {
            string currentDt;
            DateTime utcDate = DateTime.UtcNow;
            utcDate = utcDate.AddHours(Convert.ToDouble(timestampOffset));

            currentDt = utcDate.ToString();

            // The item's own format wins; the user's date format is used only when itemFormat is
            // null.
            var applyDateFormat = itemFormat == null ? userDateFormat : itemFormat;

            var field = new FieldStyle()
            {
                DataType = GenericType.DateTime,
                Format = applyDateFormat,
                AltText = new List<FormatRule>()
            };

            return FormatData(currentDt, field);
        }
    }
}
