/*
 * Builds HtmlTags trees for exporting report parts, either as a paged dashboard or as a positioned
 * report layout. Each part is rendered by the IHtmlPartBuilder that HtmlBuilderFactory returns for
 * its part type. Dashboard exports also prepend filter and title blocks, split content into pages
 * at page-break tags, and wrap each page in an optional centering table. Layout exports place the
 * parts by their X/Y positions through ManageHtmlPosition. Header and footer JSON becomes a
 * one-column table of cells rendered per item type. The body's PdfSize attribute is shared state:
 * BuildLayoutContent writes it, BuildReportLayout reads it afterwards, and BuildDashboard sets it
 * at the end.
 */
using EvoPdf;
using HtmlTags;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Contracts;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Logging;
using MelsaLor.Resource;
using MelsaLor.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using ExportContext = MelsaLor.Framework.Models.Exporting.ExportContext;
using static MelsaLor.Framework.Constants.StyleConstants;

namespace MelsaLor.Exporting.Html.Builder
{
    public partial class HtmlBuilder
    {
        private const float BreakPageMargin = 15;
        public HtmlBuilder() { }

        /// <summary>
        /// Returns an empty div when the filter is null, hidden or has no fields. Otherwise it
        /// starts with the localized filter caption and appends one styled block per visible field.
        /// The style index only advances for visible fields, so fields [visible, hidden, visible]
        /// get indexes 0 and 1.
        /// </summary>
        private HtmlTag GetFilterContentHtml(ReportFilterSetting filter, string filterTextResourceName)
        {
            if (filter == null || !filter.Visible || !filter.FilterFields.Any())
            {
                return new HtmlTag(DIV);
            }

            var rs = Messages.ResourceManager;
            var filterHtmlString = string.Format(HtmlTagConstants.BidFilterText, rs.GetString(filterTextResourceName));
            var filterContainerTag = new HtmlTag(DIV).AppendHtml(filterHtmlString);

            var indexStyle = 0;
            for (var i = 0; i < filter.FilterFields.Count; i++)
            {
                var field = filter.FilterFields[i];
                // Hidden fields are skipped before the index increments, so template indexes stay
                // consecutive.
                if (!field.Visible)
                {
                    continue;
                }

                // Item1 is the text filled into the field template and Item2 is the style applied
                // around it.
                Tuple<string, StyleAttributes> filterProperties = ExportHelper.GetFilterProperties(field);
                filterContainerTag.Append(HtmlBuilderHelper.GetStyleText(filterProperties.Item2,
                    string.Format(HtmlTagConstants.BidFilterFieldTemplateStyle, indexStyle++, filterProperties.Item1)));
            }

            return filterContainerTag;
        }

        /// <summary>
        /// Renders one part with the builder registered for its PartType. An unknown type yields an
        /// empty list rather than null, so callers can always run RemoveAll and Append on the
        /// result.
        /// </summary>
        public List<global::HtmlTags.HtmlTag> BuildReportPartContent(ExportData data, ExportContext context, int subReportLevel = 0, global::HtmlTags.HtmlDocument htmlDocument = null)
        {
            IHtmlPartBuilder builder = HtmlBuilderFactory.CreateBuilder(data.Definition.PartType);
            // A missing builder means there is no content, so no filter or title is added either.
            if (builder == null)
            {
                return new List<global::HtmlTags.HtmlTag>();
            }
            var tags = builder.Build(data, context, subReportLevel, htmlDocument);

            // Both inserts go to index 0, and the title goes in second, so the final order is
            // title, then filter, then the part's own tags.
            if (context.IsExportDashboard || context.Setting.IsDashboardPartExport)
            {
                var reportFilter = GetFilterContentHtml(data.FilterSetting, HtmlTagConstants.BidFilter);
                tags.Insert(0, reportFilter);
                var dashboardPartTitle = BuildDashboardPartTitleDescription(data.Definition.DashboardPartContent);
                tags.Insert(0, dashboardPartTitle);
            }

            return tags;
        }

        /// <summary>
        /// Builds every part, splits each one into page chunks, and appends each chunk to the body
        /// followed by a break page. The page width starts at 177.8 and grows to the widest part;
        /// it is multiplied by DPI both for the containers and for the body's PdfSize attribute.
        /// </summary>
        private void BuildDashboard(global::HtmlTags.HtmlDocument innerHtm, ExportContext exportContext, global::HtmlTags.HtmlTag headerTag, global::HtmlTags.HtmlTag footerTag, bool isContainerExport = false)
        {
            var tagList = new List<List<global::HtmlTags.HtmlTag>>();
            var maxPageSize = 177.8D;
            for (var index = 0; index < exportContext.Data.Count; index++)
            {
                var part = exportContext.Data[index];
                List<global::HtmlTags.HtmlTag> content = this.BuildReportPartContent(part, exportContext, 0, innerHtm);

                var finalPartWidth = part.Definition.Width;
                // When the part breaks its columns across pages, the fixed page-break element
                // width replaces the defined width before the two widths are compared.
                if (ExportHelper.GetPageBreakPerExportColumns(new[] { part }))
                {
                    finalPartWidth = HtmlTagConstants.WidthPageBreakElement;
                }

                // WidthGroupReportPartContent returns 0 when no child div carries a PdfSize, so
                // the defined width wins in that case.
                var partWidth = Math.Max(finalPartWidth, WidthGroupReportPartContent(content, part.Definition.PartType, part.Definition.Width));

                if (partWidth > maxPageSize)
                    maxPageSize = partWidth;

                // Null tags from the part builder are dropped before grouping, because HasStyle
                // would be called on each item.
                content.RemoveAll(x => x == default(HtmlTag));
                // Groups the content around tags that carry the page-break style; those marker
                // tags are stripped from each group below.
                var itemsGrouped = content.ChunkOn(x => x.HasStyle(HtmlTagConstants.StylePageBreak)).ToList();
                for (var j = 0; j < itemsGrouped.Count; j++)
                {
                    var partContent = itemsGrouped[j];
                    // Only chunks of the first part get the header and footer. The footer is
                    // inserted first, so the result reads header, footer, content. The same tag
                    // instances are reused if the first part spans several chunks.
                    if (index == 0)
                    {
                        partContent.Insert(0, footerTag);
                        partContent.Insert(0, headerTag);
                    }

                    partContent.RemoveAll(x => x.HasStyle(HtmlTagConstants.StylePageBreak));
                    tagList.Add(partContent);
                }
            }

            // Each chunk is followed by a break page, which also leaves a break after the last
            // chunk.
            foreach (var tagContent in tagList)
            {
                var container = innerHtm.Body.Append(GetPageContainer(tagContent, exportContext, maxPageSize * ValueConstantSet.DPI, isContainerExport, false));
                var breakPage = innerHtm.Body.Append(HtmlBuilderHelper.CreateBreakPage());
            }
            // Removes only the last body child that has the page-break style; the breaks between
            // earlier pages stay.
            var lastHeader = innerHtm.Body.Children.LastOrDefault(x => x.HasStyle(HtmlTagConstants.StylePageBreak));
            if (lastHeader != null)
            {
                var removed = innerHtm.Body.Children.Remove(lastHeader);
            }

            var attr = innerHtm.Body.Attr(StyleConstants.PdfSize, maxPageSize * ValueConstantSet.DPI);
        }

        /// <summary>
        /// With neither centering option set, the content is returned unchanged. Otherwise the
        /// content is wrapped as div &gt; table &gt; row, and a single-item list holding the
        /// wrapper is returned. containsFooter selects how the horizontally centered content is
        /// nested.
        /// </summary>
        private List<global::HtmlTags.HtmlTag> GetPageContainer(List<global::HtmlTags.HtmlTag> contentList, ExportContext exportContext, double realPdfSize, bool containsHeader, bool containsFooter)
        {
            if(!exportContext.Setting.CenterOnPageHorizontally && !exportContext.Setting.CenterOnPageVertically)
            {
                return contentList;
            }

            var parentTag = new HtmlTag(HtmlTagConstants.Div);
            if (exportContext.Setting.CenterOnPageVertically)
            {
                // For vertical centering, the wrapper height is the A4 page height, or the A4
                // width in landscape orientation, minus the top and bottom PDF margins.
                var pageSize = PdfPageSize.A4;
                var height = (int)exportContext.Setting.Orientation == ValueConstantSet.Landscape ? pageSize.Width : pageSize.Height;
                height -= PdfMarginSet.Top + PdfMarginSet.Bottom;
                parentTag.Style(HtmlTagConstants.Height, string.Format(HtmlTagConstants.PatternPixelDetail, height));
            }

            var div = new HtmlTag(HtmlTagConstants.TagTable);
            var divCenter = new HtmlTag(HtmlTagConstants.TagTableRow);
            parentTag.Style(HtmlTagConstants.Width, HtmlTagConstants.StyleFullWidth);

            // Without vertical centering, the table's margin is zeroed.
            if (!exportContext.Setting.CenterOnPageVertically)
            {
                div.Style(HtmlTagConstants.StyleMargin, HtmlTagConstants.StyleMarginZero);
            }

            if (exportContext.Setting.CenterOnPageHorizontally)
            {
                // On the dashboard path, containsFooter is false and the first tag is stretched to
                // full width, so contentList must hold at least one tag. For dashboard chunks from
                // the first part, that tag is the header.
                if (!containsFooter)
                {
                    var contentDiv = contentList[0]
                        .Style(HtmlTagConstants.StyleMinWidth, HtmlTagConstants.StyleWidthHundredPercent)
                        .Style(HtmlTagConstants.StyleWidth, HtmlTagConstants.StyleWidthHundredPercent);
                    divCenter.Append(contentList);
                }
                else
                {
                    // On the report-layout path, all content is nested in its own full-width div >
                    // table > row so that it is centered as one block.
                    var header = new HtmlTag(HtmlTagConstants.Div)
                        .Style(HtmlTagConstants.StyleMinWidth, HtmlTagConstants.StyleWidthHundredPercent)
                        .Style(HtmlTagConstants.StyleWidth, HtmlTagConstants.StyleWidthHundredPercent);
                    var headerContent = header.Append(new HtmlTag(HtmlTagConstants.TagTable).Append(new HtmlTag(HtmlTagConstants.TagTableRow).Append(contentList)));
                    divCenter.Append(header);
                }
                div.Append(divCenter);
                parentTag.Append(div);
                return new List<global::HtmlTags.HtmlTag> { parentTag };
            }
            else
            {
                // Without horizontal centering, the content goes straight into the row. The shared
                // append at the end then completes the wrapper.
                var container = divCenter.Append(contentList);
                var containerParent = div.Append(divCenter);
            }

            parentTag.Append(div);
            return new List<global::HtmlTags.HtmlTag> { parentTag };
        }

        /// <summary>
        /// BuildLayoutContent must run first, because it writes the body's PdfSize attribute that
        /// is read on the next line. If the attribute is empty, DefaultPdfSize is used. Header,
        /// footer and layout are passed in that order.
        /// </summary>
        private void BuildReportLayout(global::HtmlTags.HtmlDocument innerHtm, ExportContext exportContext, global::HtmlTags.HtmlTag headerTag, global::HtmlTags.HtmlTag footerTag, bool isContainerExport = false)
        {
            var layoutContent = BuildLayoutContent(exportContext, innerHtm);
            var pdfSize = innerHtm.Body.Attr(StyleConstants.PdfSize);
            var body = innerHtm.Body;
            var contentList = new List<global::HtmlTags.HtmlTag> { headerTag, footerTag, layoutContent };
            var realPdfSize = !string.IsNullOrEmpty(pdfSize) ? double.Parse(pdfSize) : HtmlTagConstants.DefaultPdfSize;
            body.Append(GetPageContainer(contentList, exportContext, realPdfSize, isContainerExport, true));
        }

        /// <summary>
        /// Parses the read-only settings JSON. An empty string or a false visible flag gives an
        /// empty div. Otherwise one styled block is appended per configured entry whose text is not
        /// empty.
        /// </summary>
        private global::HtmlTags.HtmlTag BuildDashboardReadonlyFormat(string json)
        {
            if (string.IsNullOrEmpty(json))
            {
                return new HtmlTag(DIV);
            }

            dynamic readonlySetting = JsonConvert.DeserializeObject<object>(json);
            if (!readonlySetting.Value<bool>(HtmlTagConstants.JsonKeyVisible))
            {
                return new HtmlTag(DIV);
            }

            List<Tuple<string, StyleAttributes>> styleConfig = ExportHelper.GetTitleDescription(readonlySetting);
            var exportingDashboardReadonlySetting = new HtmlTag(DIV);
            foreach (var style in styleConfig)
            {
                if (!string.IsNullOrEmpty(style.Item1))
                {
                    exportingDashboardReadonlySetting.Append(HtmlBuilderHelper.GetStyleText(style.Item2, style.Item1));
                }
            }

            return exportingDashboardReadonlySetting;
        }

        /// <summary>
        /// Appends one styled block per (text, style) tuple that ExportHelper extracts from the
        /// part's dashboard content.
        /// </summary>
        private global::HtmlTags.HtmlTag BuildDashboardPartTitleDescription(dynamic dashboardPartContent)
        {
            var dashboardPartTitle = new HtmlTag(DIV);
            foreach (var dashboardReportPart in ExportHelper.GetDashboardPartTitleDescription(dashboardPartContent))
            {
                dashboardPartTitle.Append(HtmlBuilderHelper.GetStyleText(dashboardReportPart.Item2, dashboardReportPart.Item1));
            }
            return dashboardPartTitle;
        }

        /// <summary>
        /// Creates a new document and embeds the stylesheet text from the CssProvider singleton as
        /// a style element.
        /// </summary>
        private global::HtmlTags.HtmlDocument CreateDashboardHtmlDocument()
        {
            var document = HtmlBuilderHelper.CreateHtmlDocument();
            var content = CssProvider.Instance.GetContent();
            var style = document.AddStyle(content);

            return document;
        }

        /// <summary>
        /// An empty string gives a bare header tag. Otherwise the JSON is parsed and rendered as
        /// header content, which also raises exportContext.Setting.HeaderHeight to its minimum.
        /// </summary>
        private global::HtmlTags.HtmlTag RawHeaderContentTag(string content, ExportContext exportContext)
        {
            if (string.IsNullOrEmpty(content))
            {
                return new HtmlTag(HtmlTagConstants.DashboardHeaderHtmlTag);
            }

            dynamic parsedRoot = JsonConvert.DeserializeObject<object>(content);
            return new HtmlTag(HtmlTagConstants.DashboardHeaderHtmlTag).Append(BuildHeaderFooterContent(parsedRoot, exportContext, isHeader: true));
        }

        /// <summary>
        /// Same as the header version, but it uses the footer tag and raises FooterHeight instead.
        /// </summary>
        private global::HtmlTags.HtmlTag RawFooterContentTag(string content, ExportContext exportContext)
        {
            if (string.IsNullOrEmpty(content))
            {
                return new HtmlTag(HtmlTagConstants.DashboardFooterHtmlTag);
            }

            dynamic parsedRoot = JsonConvert.DeserializeObject<object>(content);
            return new HtmlTag(HtmlTagConstants.DashboardFooterHtmlTag).Append(BuildHeaderFooterContent(parsedRoot, exportContext, isHeader: false));
        }

        /// <summary>
        /// Wraps each part's tags in a div and records its position and size. ManageHtmlPosition
        /// then arranges the parts into one layout tag. When a document is supplied, the manager's
        /// Width is written to the body as PdfSize.
        /// </summary>
        private global::HtmlTags.HtmlTag BuildLayoutContent(ExportContext exportContext, global::HtmlTags.HtmlDocument htmlDocument = null)
        {
            var elements = new List<ReportPartContentElement>();
            foreach (var part in exportContext.Data)
            {
                var content = BuildReportPartContent(part, exportContext, 0, htmlDocument);
                content.RemoveAll(x => x == default(HtmlTag));
                var partTag = new HtmlTag(DIV);
                partTag.Append(content);

                // The height is the larger of the defined height and an estimate:
                // GetReportPartSize counts lines, which are multiplied by LineHeightPixel and
                // divided by PixelPerUnit to convert them into definition units.
                var partHeight = Math.Max(part.Definition.Height, GetReportPartSize(partTag, part.Definition.PartType) * HtmlTagConstants.LineHeightPixel / HtmlTagConstants.PixelPerUnit);
                var partWidth = Math.Max(part.Definition.Width, WidthGroupReportPartContent(content, part.Definition.PartType, part.Definition.Width));
                // Grid and text views get a fixed pixel width with overflow hidden, so content
                // wider than partWidth is clipped instead of widening the layout.
                if (string.Equals(part.Definition.PartType, ValueConstantSet.BuilderGridView)
                    || string.Equals(part.Definition.PartType, ValueConstantSet.BuilderTextView))
                {
                    partTag.Style(HtmlTagConstants.Width, string.Format(HtmlTagConstants.FormatPixel, partWidth * HtmlTagConstants.PixelPerInch));
                    partTag.Style(HtmlTagConstants.StyleOverflow, HtmlTagConstants.StyleOverflowHidden);
                }

                // Only grid views also get a fixed pixel height.
                if (string.Equals(part.Definition.PartType, ValueConstantSet.BuilderGridView))
                {
                    partTag.Style(HtmlTagConstants.Height, string.Format(HtmlTagConstants.FormatPixel, partHeight * HtmlTagConstants.PixelPerInch));
                }

                elements.Add(new ReportPartContentElement(part.Definition.PositionX, part.Definition.PositionY, partHeight, partWidth, partTag));
            }

            var positionManager = new ManageHtmlPosition(elements);
            dynamic layout = positionManager.BuildLayout();
            if (htmlDocument != null)
            {
                htmlDocument.Body.Attr(StyleConstants.PdfSize, positionManager.Width);
            }

            // If the manager produces no layout, an empty div is returned so that callers always
            // receive a tag.
            if (layout == null)
            {
                return new HtmlTag(DIV);
            }

            return layout;
        }

        /// <summary>
        /// Text views always use their defined width. For other types, the widest PdfSize attribute
        /// on a top-level div is divided by DPI and rounded up. For example, with a DPI of 96, a
        /// PdfSize of 500 gives 5.2, which becomes 6. No qualifying div gives 0. A non-numeric
        /// attribute makes Convert.ToDecimal throw.
        /// </summary>
        private int WidthGroupReportPartContent(List<global::HtmlTags.HtmlTag> content, string partType, int defaultWidth)
        {
            if (string.Equals(partType, ValueConstantSet.BuilderTextView))
            {
                return defaultWidth;
            }
            decimal maxWidth = new decimal();
            // Only non-null div tags are checked; nested children are not searched.
            foreach (var itemTag in content.Where(x => x != null && string.Equals(x.TagName(), HtmlTagConstants.Div)))
            {
                var valueWidth = itemTag.Attr(StyleConstants.PdfSize);
                if (string.IsNullOrEmpty(valueWidth))
                {
                    continue;
                }
                decimal value = Convert.ToDecimal(valueWidth);
                if (value > maxWidth)
                {
                    maxWidth = value;
                }
            }
            return (int)Math.Ceiling(maxWidth / ValueConstantSet.DPI);
        }

        /// <summary>
        /// Replaces the common-string, span and non-breaking-space patterns with a space, in that
        /// order, and then removes the elements matched by the empty-tag pattern from the result.
        /// </summary>
        private string RemoveCommonStringReplace(string content)
        {
            var realContent = Regex.Replace(content, HtmlTagConstants.PatternCommonStringReplace, ValueConstantSet.SpaceSymbol);
            realContent = Regex.Replace(realContent, ValueConstantSet.PatternSpan, ValueConstantSet.SpaceSymbol);
            realContent = Regex.Replace(realContent, HtmlTagConstants.PatternNonBreakingSpace, ValueConstantSet.SpaceSymbol);
            return Regex.Replace(realContent, HtmlTagConstants.PatternRemoveEmptyTagElement, string.Empty);
        }

        /// <summary>
        /// Renders header or footer JSON as a one-column table, with one cell per entry in the
        /// "rows" array (the key is matched case-insensitively). Hidden content gives an empty div.
        /// </summary>
        private global::HtmlTags.HtmlTag BuildHeaderFooterContent(dynamic content, ExportContext exportContext, bool isHeader)
        {
            if (!content.Value<bool>(HtmlTagConstants.JsonKeyVisible))
            {
                return new HtmlTag(DIV);
            }

            var rows = new List<object>();
            rows.AddRange(content.GetValue("rows", StringComparison.OrdinalIgnoreCase));

            var totalColumn = 1;
            // The stored header or footer height is raised to at least baseSize * 3.1 and written
            // back into exportContext.Setting, so the change persists for later use of the
            // setting.
            var baseSize = isHeader ? HeaderFooterMarginSet.Header : HeaderFooterMarginSet.Footer;
            var tableBuilder = new HtmlTableBuilder(totalColumn);
            var maxHeight = 0.0;
            if(isHeader)
            {
                exportContext.Setting.HeaderHeight = Math.Max(baseSize * 3.1, exportContext.Setting.HeaderHeight);
                maxHeight = exportContext.Setting.HeaderHeight;
            }
            else
            {
                exportContext.Setting.FooterHeight = Math.Max(baseSize * 3.1, exportContext.Setting.FooterHeight);
                maxHeight = exportContext.Setting.FooterHeight;
            }

            // Scales the stored height into a row height. At the minimum height of baseSize * 3.1,
            // this gives 3.1 * 3.1 = 9.61 regardless of baseSize.
            var realHeight = maxHeight * 3.1 / baseSize;
            foreach (dynamic item in rows)
            {
                // Each cell is placed by the item's positionX, positionY, width and height, with
                // realHeight as the row unit. The rendered item is then appended to that cell.
                var cell = tableBuilder.BuildCell(
                    item.Value<int>(HtmlTagConstants.JsonKeyPositionX),
                    item.Value<int>(HtmlTagConstants.JsonKeyPositionY),
                    item.Value<int>(HtmlTagConstants.Width),
                    item.Value<int>(HtmlTagConstants.Height),
                    realHeight);
                cell.Append(this.RawItem(item, exportContext, realHeight));
            }

            return tableBuilder.ToTable();
        }

        /// <summary>
        /// Renders one header or footer item according to its type. Unknown types give an empty
        /// div.
        /// </summary>
        private global::HtmlTags.HtmlTag RawItem(dynamic item, ExportContext exportContext, double rowHeight)
        {
            var content = (string)item.Value<string>(HtmlTagConstants.JsonKeyType);
            var height = (int)item.Value<int>(HtmlTagConstants.Height);
            var width = (int)item.Value<int>(HtmlTagConstants.Width);
            var style = ExportHelper.GetStyleAttributes(item);
            var ts = exportContext.TimestampOffset;
            switch (content)
            {
                case HtmlTagConstants.ItemTypePageNumber:
                    // Takes the optional format group from the item's value. A null value is
                    // treated as an empty string, so the match fails and no suffix is added.
                    var match = Regex.Match((string)item.value ?? string.Empty, HtmlTagConstants.PatternPageNumber);
                    var pageFormat = match.Success ? match.Groups[HtmlTagConstants.GroupPageNumberFormat].Value : string.Empty;
                    // With IsExportPdf set and ExportType Html, the page number renders as empty
                    // text. For other PDF exports, the PDF page-number template is used. Non-PDF
                    // exports use the HTML template. Each template gets its suffix only when a
                    // format was captured.
                    if (exportContext.Setting.IsExportPdf)
                    {
                        if (exportContext.Setting.ExportType == ExportType.Html)
                        {
                            return HtmlBuilderHelper.GetStyleText(style, "");
                        }

                        return HtmlBuilderHelper.GetStyleText(style, string.Format(HtmlTagConstants.PdfContentPageNumber,
                            string.IsNullOrEmpty(pageFormat) ? string.Empty : string.Format(HtmlTagConstants.PdfContentPageNumberSuffix, pageFormat)));
                    }

                    return HtmlBuilderHelper.GetStyleText(style, string.Format(HtmlTagConstants.HtmlContentPageNumber,
                        string.IsNullOrEmpty(pageFormat) ? string.Empty : string.Format(HtmlTagConstants.HtmlContentPageNumberSuffix, pageFormat)));
                case HtmlTagConstants.ItemTypeTextbox:
                case HtmlTagConstants.ItemTypeLabel:
                    // The field name is shown literally unless it matches one of the report name,
                    // timestamp, user name or tenant name placeholders.
                    var fieldName = (string)item.Value<string>(HtmlTagConstants.JsonKeyField);
                    var text = fieldName;
                    if (string.Equals(fieldName, HtmlTagConstants.FieldReportName))
                    {
                        text = exportContext.Name;
                    }
                    else if (string.Equals(fieldName, HtmlTagConstants.FieldTimestamp))
                    {
                        text = (string)ExportHelper.GetCurrentDateWithTimestampOffset(ts, item.value, exportContext.Setting.UserDateFormat);
                    }
                    else if (string.Equals(fieldName, HtmlTagConstants.FieldUserName))
                    {
                        // Gives null when there is no current user context or user.
                        text = UserContext.Current?.CurrentUser?.UserName;
                    }
                    else if (string.Equals(fieldName, HtmlTagConstants.FieldTenantName))
                    {
                        text = exportContext.UserTenantName;
                    }

                    return HtmlBuilderHelper.GetStyleText(style, text);
                case HtmlTagConstants.ItemTypeLogo:
                    var imageTag = new HtmlTag(HtmlTagConstants.HtmlTagImage);
                    var src = item.Value<string>(HtmlTagConstants.JsonKeyImageUrl);
                    if (!string.IsNullOrEmpty(src))
                    {
                        // Resolves the export action URL from the web URL. It is passed to
                        // LoadImage along with a flag saying whether the source is an external
                        // link.
                        string srcRelative = exportContext.Setting.WebUrlResolver.ResolveUrl(exportContext.Setting.WebUrl, WebUrlActionLink.ExportAction);
                        var imageData = ExportHelper.LoadImage(src, exportContext.Setting.Logger, ExportHelper.IsExternalLink(src), srcRelative);
                        // An empty byte array leaves the image tag without a src.
                        if (imageData.Length == 0)
                        {
                            return imageTag;
                        }

                        // The image is embedded inline as a base64 data URI with the configured
                        // MIME type, and its height is capped at LogoMaxHeight pixels.
                        var srcBase64 = Convert.ToBase64String(imageData);
                        imageTag.Attr(HtmlTagConstants.ImgSrc, string.Format(HtmlTagConstants.ImageBase64Format, HtmlTagConstants.ImageMimeType, srcBase64));
                        imageTag.Style(HtmlTagConstants.StyleMaxHeight, string.Format(HtmlTagConstants.FormatPixel, HtmlTagConstants.LogoMaxHeight));
                    }
                    return imageTag;
                // Both horizontal line types render as a container div classed as a horizontal
                // line, holding a div whose inline style is built from LineStyleBorder, color,
                // thickness and line style, in that order.
                case HtmlTagConstants.ItemTypeHorizontalLine:
                case HtmlTagConstants.ItemTypeLine:
                    var lineContainer = new HtmlTag(DIV);
                    lineContainer.AddClass(HtmlTagConstants.ItemTypeHorizontalLine);
                    var line = new HtmlTag(DIV);
                    var lineArgs = new object[]
                    {
                        HtmlTagConstants.LineStyleBorder,
                        item.Value<string>(HtmlTagConstants.JsonKeyColor),
                        item.Value<string>(HtmlTagConstants.JsonKeyThickness),
                        item.Value<string>(HtmlTagConstants.JsonKeyLineStyle)
                    };
                    line.Attr(HtmlTagConstants.StyleAttr, string.Format(HtmlTagConstants.FormatLineStyle, lineArgs));
                    line.AddClass(HtmlTagConstants.ClassHorizontalLine);
                    return lineContainer.Append(line);
                // A vertical line's pixel height is the item height times the row height. For
                // example, height 2 with a row height of 9.61 gives 19.22.
                case HtmlTagConstants.ItemTypeVerticalLine:
                    var boxContainer = new HtmlTag(DIV);
                    boxContainer.AddClass(HtmlTagConstants.ItemTypeVerticalLine);
                    var box = new HtmlTag(DIV);
                    object color = item.Value<string>(HtmlTagConstants.JsonKeyColor);
                    object thickness = item.Value<string>(HtmlTagConstants.JsonKeyThickness);
                    object lineStyle = item.Value<string>(HtmlTagConstants.JsonKeyLineStyle);
                    box.Style(HtmlTagConstants.StyleBorder, string.Format(HtmlTagConstants.FormatBorder, color, thickness, lineStyle));
                    box.Style(HtmlTagConstants.Height, string.Format(HtmlTagConstants.FormatPixel, height * rowHeight));
                    box.AddClass(HtmlTagConstants.ClassVerticalLine);
                    return boxContainer.Append(box);
            }

            return new HtmlTag(DIV);
        }

        /// <summary>
        /// Estimates a part's height in lines. It counts header/footer and filter divs, then adds a
        /// type-specific count: div starts for grids, data rows plus detail heights for lists, text
        /// segments for text views, and chart image heights for any other type.
        /// </summary>
        public int GetReportPartSize(global::HtmlTags.HtmlTag tag, string builderType)
        {
            var tblHeader = tag.Descendants(DIV, HtmlTagConstants.ClassExportedHeaderFooter).Count;
            var reportFilter = tag.Descendants(DIV, HtmlTagConstants.ClassExportedReportFilter).Count;
            var marginTable = reportFilter + tblHeader;
            if (string.Equals(builderType, ValueConstantSet.BuilderGridView))
            {
                var row = GetContentHeightPaddingGridView(tag);
                return marginTable + row;
            }
            else if (string.Equals(builderType, ValueConstantSet.BuilderListView))
            {
                var rowCount = GetElementHeightCheckboxPadding(tag);
                var detailHeight = GetElementImageHeightPadding(tag);
                return rowCount + detailHeight + marginTable;
            }
            else if (string.Equals(builderType, ValueConstantSet.BuilderTextView))
            {
                return GetElementPositionYHeightPadding(tag) + marginTable;
            }
            return GetElementDivHeightPadding(tag) + marginTable;
        }

        /// <summary>
        /// For each table-option div, the serialized markup is split on PatterDivStartTag. The
        /// number of non-empty pieces is summed, which roughly counts div starts when the markup
        /// begins with one.
        /// </summary>
        private int GetContentHeightPaddingGridView(global::HtmlTags.HtmlTag tag)
        {
            var strTablecells = tag.Descendants(DIV, HtmlTagConstants.ClassTableOption);
            var sizeTagContent = 0;
            foreach (var tagContant in strTablecells)
            {
                var strTagContant = tagContant.ToHtmlString();
                sizeTagContent += strTagContant.Split(new[] { HtmlTagConstants.PatterDivStartTag }, StringSplitOptions.RemoveEmptyEntries).Length;
            }
            return sizeTagContent;
        }

        /// <summary>
        /// Divides the tag's numeric height attribute by RowHeight and truncates the result. A
        /// missing or non-numeric height parses as 0 and gives 0. For example, a height of 250 with
        /// a RowHeight of 30 gives 8.
        /// </summary>
        private int GetContentHeightPaddingTableListView(global::HtmlTags.HtmlTag tag)
        {
            double value = 0;
            var converSuccessfull = double.TryParse(tag.Attr(HtmlTagConstants.Height), out value);
            var maxHeight = (int)(value / Convert.ToInt32(HtmlTagConstants.RowHeight));
            return maxHeight;
        }

        /// <summary>
        /// With fewer tables than DefaultSize, DefaultSizeHeight is returned. Otherwise the result
        /// starts at 30 and adds, for each table, the tallest row, where a row's height is the
        /// largest of its text, nested-part and chart estimates.
        /// </summary>
        private int GetContentDetailHeightPaddingListView(global::HtmlTags.HtmlTag tag)
        {
            var elementFirstTable = tag.DescendantsFirst(HtmlTagConstants.TagTable, HtmlTagConstants.ClassExportReportContent);
            if (elementFirstTable.Count < HtmlTagConstants.DefaultSize)
            {
                return HtmlTagConstants.DefaultSizeHeight;
            }
            var fheight = 30;
            foreach (var elementTable in elementFirstTable)
            {
                var eachTotalRow = elementTable.Elements(HtmlTagConstants.TagTableRow);
                var eachHeightMaxTable = 0;
                foreach (var tableRowComponent in eachTotalRow)
                {
                    // This call and the nested-part estimate on the next line call back into this
                    // method and GetElementImageHeightPadding, recursing into nested report parts
                    // inside the rows.
                    var eachHeightTdOption = GetElementPositionYHeightPadding(tableRowComponent);
                    var eachHeightTdComponent = GetElementImageHeightPadding(tableRowComponent);
                    var eachHeightTdCheckbox = GetElementDivHeightPadding(tableRowComponent);
                    var eachHeightMax = Math.Max(eachHeightTdOption, eachHeightTdComponent) > eachHeightTdCheckbox
                        ? Math.Max(eachHeightTdOption, eachHeightTdComponent)
                        : eachHeightTdCheckbox;
                    eachHeightMaxTable = eachHeightMaxTable > eachHeightMax ? eachHeightMaxTable : eachHeightMax;
                }
                fheight += eachHeightMaxTable;
            }
            return fheight;
        }

        /// <summary>
        /// Returns DefaultSize when the markup has no normal-text class. Otherwise it strips the
        /// image/div pattern and empty elements, then counts the non-empty pieces between
        /// PatterBeginLineComment separators as lines.
        /// </summary>
        private int GetElementPositionYHeightPadding(global::HtmlTags.HtmlTag tag)
        {
            var contentElement = tag.ToHtmlString();
            if (!contentElement.Contains(string.Format(HtmlTagConstants.FormatDetailConco, HtmlTagConstants.ClassExportedReportNormalText)))
            {
                return HtmlTagConstants.DefaultSize;
            }
            contentElement = Regex.Replace(contentElement, HtmlTagConstants.PatternDecreaseMinDivImg,
                ValueConstantSet.SpaceSymbol);
            contentElement = Regex.Replace(contentElement, HtmlTagConstants.PatternRemoveEmptyTagElement,
                string.Empty);
            var countHeight = contentElement.Split(HtmlTagConstants.PatterBeginLineComment).Count(item => !string.IsNullOrEmpty(item));
            return countHeight;
        }

        /// <summary>
        /// Sums the detail-height estimates for the report-part divs that DescendantsFirst returns.
        /// If there are none, the result is 0.
        /// </summary>
        private int GetElementImageHeightPadding(global::HtmlTags.HtmlTag tag)
        {
            var elementTag = tag.DescendantsFirst(HtmlTagConstants.Div, HtmlTagConstants.ClassExportedReportPart);
            var countHeight = 0;
            foreach (var item in elementTag)
            {
                var heightElement = GetContentDetailHeightPaddingListView(item);
                countHeight += heightElement;
            }
            return countHeight;
        }

        /// <summary>
        /// The line count is the number of data-row elements that DescendantsFirst finds.
        /// </summary>
        private int GetElementHeightCheckboxPadding(global::HtmlTags.HtmlTag tag)
        {
            return tag.DescendantsFirst(HtmlTagConstants.TagTableChildren, HtmlTagConstants.ClassDataRow).Count;
        }

        /// <summary>
        /// Sums the row counts derived from each chart image's height attribute. A part with no
        /// chart images gives 0.
        /// </summary>
        private int GetElementDivHeightPadding(global::HtmlTags.HtmlTag tag)
        {
            var totalHeight = 0;
            var elementsChartTag = tag.DescendantsFirst(HtmlTagConstants.HtmlTagImage, HtmlTagConstants.ClassChartReportPart);
            foreach (var item in elementsChartTag)
            {
                var heightItem = GetContentHeightPaddingTableListView(item);
                totalHeight += heightItem;
            }
            return totalHeight;
        }
    }
}
