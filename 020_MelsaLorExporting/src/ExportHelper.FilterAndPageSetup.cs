/*
 * Builds filter captions for exported reports, maps page-size names to EvoPdf page sizes, and
 * renders a report part to PNG through EvoPdf's HtmlToImageConverter. GetFilterProperties turns a
 * ReportFilterField into a caption plus StyleAttributes, reading the current user and tenant from
 * UserContext.Current to fill placeholders. ConvertToImage resolves the report part's view URL and
 * appends either draft parameters or the filter query from GetFilterString plus drilldown
 * parameters. The helpers keep no shared state; each call works only on its arguments and the
 * ambient user context.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using EvoPdf;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Enums.FilterOperator;
using FilterOperator = MelsaLor.Framework.Enums.FilterOperator.FilterOperator;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Exporting
{
    public static partial class ExportHelper
    {
        /// <summary>
        /// Get Filter properties
        /// </summary>
        /// <param name="filter">Filter object</param>
        /// <returns>filter expression and style attributes</returns>
        public static Tuple<string, StyleAttributes> GetFilterProperties(this ReportFilterField filter)
        {
            // The style is copied straight from the filter's font and colour fields; only the font
            // size is converted, to a string.
            var style = new StyleAttributes
            {
                Family = filter.FontFamily,
                Size = filter.FontSize.ToString(),
                Bold = filter.FontBold,
                Underline = filter.FontUnderline,
                Italic = filter.FontItalic,
                BackgroundColor = filter.BackgroundColor,
                Color = filter.TextColor
            };

            // ComparisionValue wins over Value; when both are null the value stays null and no
            // placeholder replacement or encoding happens.
            var comparisionValue = (filter.ComparisionValue ?? filter.Value)?
                //escape text bracket
                .Replace(Constant.CharacterCommon.TextBracket, Constant.HtmlCharacter.TextBracket);

            // Each placeholder is replaced only when the matching user name or tenant id is
            // present, so an anonymous context leaves the placeholder text in the caption.
            if (comparisionValue != null)
            {
                //replace user and tenant placeholder
                if (MelsaLor.Framework.Models.Contexts.UserContext.Current?.CurrentUser?.UserName != null)
                    comparisionValue = comparisionValue.Replace(Constant.Placeholder.MyUserName,
                        MelsaLor.Framework.Models.Contexts.UserContext.Current?.CurrentUser?.UserName ?? string.Empty);

                if (MelsaLor.Framework.Models.Contexts.UserContext.Current?.CurrentTenant?.TenantID != null)
                    comparisionValue = comparisionValue.Replace(Constant.Placeholder.MyTenantId,
                        MelsaLor.Framework.Models.Contexts.UserContext.Current?.CurrentTenant?.TenantID ?? string.Empty);

                // Inside the comparison value, only the text between a pair of double quotes (by now
                // &quot;) is HTML-encoded, and only where the opening quote follows the start, an opening
                // parenthesis, a comma, whitespace, > or an arithmetic sign, and the closing quote
                // is followed by an end, operator, bracket, dot or word character. Quotes
                // elsewhere stay as they are.
                comparisionValue = Regex.Replace(comparisionValue, @"(?<=(^|[(,\s>+\-*/])&quot;)((?<f>.*?)(?=&quot;(?=\s*($|[),<>+\-*/\s\w.\[\]\(]))))(?=&quot;(\s*($|[),<>+\-*/\s\w.\[\]\(]))?)", match => HttpUtility.HtmlEncode(match.Value));
            }
                
            // This "alias value" text is the fallback caption; with a null value it ends in a
            // trailing space, for example "Region ".
            var param = string.Format(@"{0} {1}", filter.Alias, comparisionValue);

            // Without a value or an operator there is no pattern to apply, so the fallback caption
            // is returned.
            if (comparisionValue == null || filter.OperatorId == null) return Tuple.Create(param, style);

            // The operator uid is resolved to its FilterOperator member, whose display symbol
            // pattern is a format string for the caption.
            var operatorSymbol = EnumExtensions.GetDisplaySymbolPattern(EnumExtensions.GetEnumFromUid<FilterOperator>(filter.OperatorId.Value));
            // "{.}" matches a brace, any single character and a closing brace, so a pattern
            // containing "{0}" and "{1}" counts 2 and goes to case 2.
            var patternCount = Regex.Matches(operatorSymbol, "{.}").Count;

            switch (patternCount)
            {
                // With no placeholders, string.Format leaves the pattern unchanged, and the alias
                // argument is ignored.
                case 0:
                    return new Tuple<string, StyleAttributes>(string.Format(operatorSymbol, filter.Alias), style);
                // A one-placeholder pattern receives both alias and the processed value; the value
                // only appears if the pattern uses index 1.
                case 1:
                    return new Tuple<string, StyleAttributes>(string.Format(operatorSymbol, filter.Alias, comparisionValue), style);
                // If the split gives, for example, ["x", "10", "20"], the caption is the pattern
                // formatted with alias, "10" and "20"; the first part is discarded.
                case 2:
                    // Two-placeholder operators split the raw ComparisionValue (or Value when it is null), not the escaped
                    // and placeholder-replaced copy, so values[1] and values[2] are unescaped.
                    // Anything other than exactly three parts falls back to the plain "alias
                    // value" caption.
                    var values = Regex.Split(filter.ComparisionValue ?? filter.Value, Constant.CharacterCommon.TextBracket);
                    // The split uses the TextBracket constant as a regular expression pattern, not
                    // as a literal string.
                    return values.Length != 3 ? Tuple.Create(param, style) : new Tuple<string, StyleAttributes>(string.Format(operatorSymbol, filter.Alias, values[1], values[2]), style);
                // Patterns with three or more placeholders are returned as they stand, without any
                // alias or value substituted.
                default:
                    return new Tuple<string, StyleAttributes>(operatorSymbol, style);
            }
        }

        /// <summary>
        /// Get Page Size
        /// </summary>
        /// <param name="pageSize">Page Size</param>
        /// <returns>Page Size value</returns>
        public static PdfPageSize GetPagerSize(string pageSize)
        {
            // Matching is exact and case-sensitive, and "A4" has no case of its own. An unknown
            // name, such as "a3", or null falls to the default and yields A4.
            switch (pageSize)
            {
                case "A0":
                    return PdfPageSize.A0;
                case "A1":
                    return PdfPageSize.A1;
                case "A10":
                    return PdfPageSize.A10;
                case "A2":
                    return PdfPageSize.A2;
                case "A3":
                    return PdfPageSize.A3;
                case "A5":
                    return PdfPageSize.A5;
                case "A6":
                    return PdfPageSize.A6;
                case "A7":
                    return PdfPageSize.A7;
                case "A8":
                    return PdfPageSize.A8;
                case "A9":
                    return PdfPageSize.A9;
                case "ArchA":
                    return PdfPageSize.ArchA;
                case "ArchB":
                    return PdfPageSize.ArchB;
                case "ArchC":
                    return PdfPageSize.ArchC;
                case "ArchD":
                    return PdfPageSize.ArchD;
                case "ArchE":
                    return PdfPageSize.ArchE;
                case "B0":
                    return PdfPageSize.B0;
                case "B1":
                    return PdfPageSize.B1;
                case "B2":
                    return PdfPageSize.B2;
                case "B3":
                    return PdfPageSize.B3;
                case "B4":
                    return PdfPageSize.B4;
                case "B5":
                    return PdfPageSize.B5;
                case "Flsa":
                    return PdfPageSize.Flsa;
                case "HalfLetter":
                    return PdfPageSize.HalfLetter;
                case "Ledger":
                    return PdfPageSize.Ledger;
                case "Legal":
                    return PdfPageSize.Legal;
                case "Letter":
                    return PdfPageSize.Letter;
                case "Letter11x17":
                    return PdfPageSize.Letter11x17;
                case "Note":
                    return PdfPageSize.Note;
                default:
                    return PdfPageSize.A4;
            }
        }

        /// <summary>
        /// Check the chart part has page-break
        /// </summary>
        /// <param name="properties">Report properties</param>
        /// <returns>True or False</returns>
        public static bool HasPageBreakAfterSeparatorChart(KeyValue properties)
        {
            // Reading the name through the indexer and ToString means the "VisualizationName"
            // entry must be present and non-null before the checks below run.
            string visualizationName = properties["VisualizationName"].ToString();

            // An empty name, or any of the listed chart types, never reports a page break,
            // whatever "Console" holds.
            if (string.IsNullOrEmpty(visualizationName)
                || visualizationName.Equals("Pie")
                || visualizationName.Equals("Donut")
                || visualizationName.Equals("MultiRing")
                || visualizationName.Equals("MultiPie")
                || visualizationName.Equals("MultiDonut")
                || visualizationName.Equals("MultiBar")
                || visualizationName.Equals("Radar")
                || visualizationName.Equals("LineScatter")
                || visualizationName.Equals("BarLine")
                || visualizationName.Equals("BarScatter")
                || visualizationName.Equals("GeoMap")
                || visualizationName.Equals("Stacked100Bar"))
                return false;

            object console;

            // For any other chart, the result is true only when a "Console" entry exists and its
            // getOrElse(false) call, resolved at run time through dynamic, returns true.
            return properties.TryGetValue("Console", out console) && (console as dynamic).getOrElse(false);
        }

        /// <summary>
        /// Convert url to byte-array
        /// </summary>
        /// <param name="setting">export settings</param>
        /// <param name="data">export data</param>
        /// <param name="width">image width</param>
        /// <param name="height">image height</param>
        /// <param name="separatorValue">separator value</param>
        /// <returns>Image content</returns>
        public static byte[] ConvertToImage(ExportSetting setting, ExportData data, int width, int height, object separatorValue = null)
        {
            var converter = new HtmlToImageConverter();
            // The access token is always sent as the Authorization header; the tenant header is
            // added only when there is no integration token, and it is empty when CurrentTenant
            // has no value.
            converter.HttpRequestHeaders.Add("Authorization", setting.AccessToken);
            if (string.IsNullOrEmpty(setting.IntegrationToken))
                converter.HttpRequestHeaders.Add(Constant.TenantHeaderKey,
                    !setting.CurrentTenant.HasValue ? string.Empty : setting.CurrentTenant.Value.ToString());
            converter.LicenseKey = setting.EvoLicenseKey;
            converter.NavigationTimeout = setting.NavigationTimeout;
            // Manual triggering means conversion waits for a trigger rather than starting when the
            // page loads; ConversionDelay is the delay configured for that mode.
            converter.TriggeringMode = TriggeringMode.Manual;
            converter.ManualTriggeringConversionDelay = setting.ConversionDelay;
            converter.TransparentBackground = true;
            // The viewer is made 150 pixels taller than the requested height; for height 600 it is
            // 750.
            converter.HtmlViewerHeight = height + 150;
            converter.HtmlViewerWidth = width;

            var separatorValueParam = separatorValue == null
                ? string.Empty
                : string.Format("&separatorValue={0}", System.Web.HttpUtility.UrlEncode(separatorValue.ToString()));

            // The master report values go in as their ToString text without URL encoding; only
            // InheritMasterReportFilter is lowercased, to "true" or "false".
            var drilldownQuery = string.Format("masterReportId={0}&inheritMasterReportFilter={1}&masterReportPartId={2}&containerName={3}",
                                                            setting.MasterReportId, 
                                                            data.InheritMasterReportFilter.ToString().ToLower(),
                                                            setting.MasterReportPartId, 
                                                            setting.ContainerName);
            var htmlString = string.Empty;
            try
            {
                // A trailing slash is trimmed from WebUrl before the resolver builds the
                // view-report link for this report part.
                var targetUrl = setting.WebUrlResolver.ResolveUrl(setting.WebUrl.TrimEnd('/'), WebUrlActionLink.ViewReport, data.Definition.ReportPartId);
                // The fragment is a JSON-like object whose braces are doubled for string.Format;
                // with width 800 and height 600 and no separator it ends in
                // #{"height":600,"width":800}. Each key carries its own value. The separator parameter is placed
                // inside the braces before the closing one.
                var url = string.Format("{0}#{{\"height\":{1},\"width\":{2}{3}}}", targetUrl, height, width, separatorValueParam);

                //check is Draft or not
                if (setting.DraftId.HasValue)
                {
                    // In the draft branch, no filter string or drilldown query is added; the part
                    // title and the prepared QueryString go in as they are, without encoding.
                    htmlString = string.Format(@"{0}&draftId={1}&title={2}&{3}", url, setting.DraftId.Value.ToString(), data.Definition.PartTitle, data.QueryString);
                }
                else
                    htmlString = string.Format(@"{0}&{1}&{2}", url, GetFilterString(data.FilterItems, setting.PositionContainer, data.OverridingFilter), drilldownQuery);
                // The full URL is logged before conversion, so the log shows exactly what the
                // converter requested.
                setting.Logger?.Info(string.Format(@"Exporting report/chart as image: [{0}]", htmlString));

                // The page is rendered as PNG bytes at the viewer size set above.
                return converter.ConvertUrl(htmlString, ImageFormat.Png);
            }
            catch (Exception ex)
            {
                // Any failure in URL resolution, formatting or conversion is logged against the
                // master report and the part id instead of being thrown.
                setting.Logger?.Error(string.Format(@"Error occurred when getting PNG for drilldown chart [{0}] from report [{1}].", setting.MasterReportId, data.Definition.ReportPartId), ex);
                // On failure the caller gets a one-byte array holding a single zero, not null or
                // an empty array.
                return new byte[1];
            }
        }

        /// <summary>
        /// Get filter query string
        /// </summary>
        /// <param name="filterItems"></param>
        /// <param name="positionContainer"></param>
        /// <param name="overridingFilter"></param>
        /// <returns></returns>
        public static string GetFilterString(List<FilterItem> filterItems, int positionContainer, bool overridingFilter = false)
        {
            var filterString = string.Empty;

            // A null list yields an empty string, and so does a list with no item at the requested
            // position.
            if (filterItems == null) return filterString;

            var index = 0;

            // The lambda updates the captured filterString and index, so entries build up in list
            // order.
            filterItems.ForEach(filter =>
            {
                // Items at other positions are skipped before the index advances, so numbering
                // stays contiguous. For positions [1, 2, 1] with container 1, the entries are
                // numbered 0 and 1.
                if (filter.PositionId != positionContainer) return;

                // Filter values are URL-encoded before insertion. An example entry reads
                // "0=v&inheritFilter0=true&inheritOverridePosition0=false&overrideFilter0=false&fieldType0=T",
                // with "&" before every entry after the first.
                filterString += string.Format(@"{0}{1}={2}&inheritFilter{1}={3}&inheritOverridePosition{1}={4}&overrideFilter{1}={5}&fieldType{1}={6}", 
                    index == 0 ? string.Empty : @"&",
                    index, 
                    System.Web.HttpUtility.UrlEncode(filter.Value ?? string.Empty), 
                    filter.InheritFilter.ToLower(),
                    filter.InheritOverridePosition.ToLower(), 
                    overridingFilter.ToString().ToLower(),
                    filter.FieldType);

                // The index advances only after an entry is written, which is what makes the first
                // written entry index 0 and leaves out its leading "&".
                index = index + 1;
            });

            return filterString;
        }

        /// <summary>
        /// Convert pixel to inches
        /// </summary>
        /// <param name="pixel">pixel</param>
        /// <returns>inches</returns>
        public static double PixelsToInches(double pixel)
        {
            // The rate is 96 pixels per inch, so 192 pixels give 2.0 inches and 48 give 0.5.
            return pixel / 96;
        }
    }
}
