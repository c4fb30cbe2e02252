/*
 * Turns a report part into Word content: title and description paragraphs, rendered PNG images
 * embedded as image parts, or HTML fed into alternative-format import parts. Subclasses implement
 * Build. The image path parses the part's JSON definition and fixes a pixel size. It then emits
 * one image, or, when records split into groups on separator fields, one image per group with page
 * breaks between them. Every image and HTML part is added to the package's main document part, and
 * the returned elements refer to those parts by relationship id.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using MelsaLor.Framework.Attributes;
using MelsaLor.Framework.Converters;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Logging;
using MelsaLor.Resource;
using MelsaLor.Utility;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Text.RegularExpressions;

namespace MelsaLor.Exporting.Word.Builder
{
    public abstract class WordPartBuilder : IWordPartBuilder
    {
        /// <summary>
        /// Subclasses return the elements to append for one part; subReportLevel defaults to zero.
        /// </summary>
        public abstract List<OpenXmlElement> Build(WordprocessingDocument package, ExportData data, ExportContext context, int subReportLevel = 0);

        /// <summary>
        /// Always returns two entries, title then description; an entry is null when its text is
        /// null or empty, so callers must tolerate nulls. Each settings value goes through
        /// SerializeUtil.Serialize to become the StyleAttributes applied to the paragraph.
        /// </summary>
        public virtual List<OpenXmlElement> BuildTitleDescription(ReportPartContent reportPart)
        {
            OpenXmlElement title = string.IsNullOrEmpty(reportPart.Title.Text) ? null : BuildTextParagraph(reportPart.Title.Text, SerializeUtil.Serialize<StyleAttributes>(reportPart.Title.Settings));
            OpenXmlElement description = string.IsNullOrEmpty(reportPart.Description.Text) ? null : BuildTextParagraph(reportPart.Description.Text, SerializeUtil.Serialize<StyleAttributes>(reportPart.Description.Settings));

            return new List<OpenXmlElement>
            {
                title,
                description,
            };
        }

        /// <summary>
        /// Wraps the text in a single run inside a new paragraph, then lets WordBuilderHelper apply
        /// the style to that paragraph.
        /// </summary>
        public OpenXmlElement BuildTextParagraph(string text, StyleAttributes style)
        {
            var run = new Run(
                new Text(text));
            var paragraph = new Paragraph(run);
            WordBuilderHelper.SetParagrahStyle(style, paragraph);

            return paragraph;
        }

        /// <summary>
        /// Stores the html as an HTML import part under a fresh id and returns a chunk that
        /// references it. When rowCount is zero, the height comes from counting "&lt;tr"
        /// occurrences, so a three-row table gives 3. That number is used both as the body's CSS
        /// height in pixels and as the chunk's Height.
        /// </summary>
        public AltChunk CreateAltChunk(WordprocessingDocument package, string html, int rowCount = 0)
        {
            var chunkId = GenAltChunkId();

            var matchCount = rowCount == 0 ? Regex.Matches(html, "<tr").Count : rowCount;
            var part = package.MainDocumentPart.AddAlternativeFormatImportPart(
                                                                AlternativeFormatImportPartType.Html, chunkId);

            var bodyStyle = $"<style>body{{overflow:auto;height:{matchCount}px}}</style>";
            var newHtml = BuildNewHtml(html, bodyStyle);

            // The UTF-8 bytes match the charset meta tag that BuildNewHtml writes into the head.
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(newHtml)))
            {
                part.FeedData(stream);
                var altChunk = new FormChunk
                {
                    Id = chunkId,
                    Height = matchCount
                };

                return altChunk;
            }
        }
        /// <summary>
        /// Builds a full XHTML page whose head holds a UTF-8 meta tag and the given style text,
        /// with html as the body.
        /// </summary>
        private string BuildNewHtml(string html, string strToReplace)
        {
            var sb = new StringBuilder();
            sb.Append("<html xmlns='http://www.w3.org/1999/xhtml'><head>");
            sb.Append("<meta http-equiv='Content-Type' content='text/html; charset=utf-8'/><meta charset='utf-8'>");
            sb.Append(strToReplace);
            var body = new StringBuilder(html);

            // Matching is case-sensitive, and without Singleline the '.' stops at newlines, so
            // only quick tables whose inner markup sits on one line are matched.
            const string quickTableRegex = "<div\\b[^>]*><table[^>]*data-controller=\"Teltera.QuickTable\"[^>]*>(?<quick_table>.*?)</table>";
            var matches = Regex.Matches(html, quickTableRegex);
            foreach (Match match in matches)
            {
                var id = Guid.NewGuid().ToString();
                // Each matched div-and-table fragment is swapped for an empty placeholder div with
                // a unique GUID id. The script appended to the head fills that div on document
                // ready with a visible, full-width clone of the element selected by the captured
                // table content.
                body.Replace(match.Value, string.Format("<div id='{0}'></div>", id));
                sb.Append(string.Format(@"<script>{0} $(function () {{ 
                                                    $('#{1}').html($('{2}').clone().css({{'display':'block','width':'100%'}}));}});</script>", strToReplace, id, match.Groups["quick_table"].Value));
            }
            // The body is written after the loop so that it contains every placeholder
            // replacement.
            sb.Append(string.Format(@"</head><body>{0}</body></html>", body));
            return sb.ToString();
        }

        public virtual List<OpenXmlElement> BuildImagePart(WordprocessingDocument package, ExportData data, ExportSetting setting)
        {
            var results = new List<OpenXmlElement>();

            // The part definition is stored as JSON. If deserialization gives null, nothing is
            // rendered, not even the title or description.
            var partContentJson = data.Definition.PartContent;
            var partContent = JsonConvert.DeserializeObject<ReportPartContent>(partContentJson, new ReportPartContentConverter());

            if (partContent == null)
            {
                return results;
            }

            MainDocumentPart mainPart = package.MainDocumentPart;

            // The width expression reduces to 530 pixels for any nonzero definition width. Height
            // keeps the aspect ratio using integer division, so a 400 by 300 definition becomes
            // 530 by 397.
            int width = data.Definition.Width * 530 / data.Definition.Width;
            int height = (data.Definition.Height * 530 / data.Definition.Width);

            // An overriding width rescales height proportionally: with 265, height 397 becomes
            // 265*397/530 = 198. An overriding height then replaces the height outright, even
            // after that rescale.
            if (data.OverridingWidth.HasValue)
            {
                var oldWidth = width;
                width = data.OverridingWidth.Value;
                height = (width * height / oldWidth);
            }

            if (data.OverridingHeight.HasValue)
            {
                height = data.OverridingHeight.Value;
            }

            results.AddRange(BuildTitleDescription(partContent));

            // With no records, or when grouping returns null, a single image of the whole data set
            // follows the title and description.
            if (!data.Data.Records.Any())
            {
                results.Add(new Paragraph(new Run(
                    CreateImagePart(data, setting, mainPart, width, height))));

                return results;
            }

            var groupResults = ExportHelper.GroupByMany(data.Data.Records, partContent.GetSeperatorFields(), data.Data.FieldsMapping);
            if (groupResults == null)
            {
                results.Add(new Paragraph(new Run(
                    CreateImagePart(data, setting, mainPart, width, height))));
                return results;
            }
            // Each group becomes its own image, rendered with the value of the group's key taken
            // from the group's first record, or with null when that record lacks the key. A page
            // break follows each image.
            foreach (var group in groupResults)
            {
                var firstRecord = group.Items.Cast<IDictionary<string, object>>().FirstOrDefault();
                var value = firstRecord != null && firstRecord.ContainsKey(group.Name) ? firstRecord[group.Name] : null;

                results.Add(new Paragraph(new Run(
                    CreateImagePart(data, setting, mainPart, width, height, value))));

                results.Add(WordBuilderHelper.CreateBreakPage());
            }

            // Removing the last element drops the trailing page break, so the output does not end
            // with an empty page.
            results.Remove(results.Last());

            return results;
        }

        /// <summary>
        /// Adds a PNG part to the main document, fills it with the rendered bytes, and returns a
        /// drawing element that points at the part's relationship id. Sizes are converted from
        /// pixels to inches, then to EMUs at 914400 per inch.
        /// </summary>
        private static OpenXmlElement CreateImagePart(ExportData data, ExportSetting setting, MainDocumentPart mainPart, int width, int height, object value = null)
        {
            ImagePart imagePart = mainPart.AddImagePart(ImagePartType.Png);

            using (var stream = new MemoryStream(ExportHelper.ConvertToImage(setting, data, width, height, value)))
            {
                imagePart.FeedData(stream);
            }

            long widthInEMU = (long)((ExportHelper.PixelsToInches(width) * 914400));
            long heightInEMU = (long)((ExportHelper.PixelsToInches(height) * 914400));
            var element = WordBuilderHelper.CreateImage(mainPart.GetIdOfPart(imagePart), widthInEMU, heightInEMU);
            return element;
        }

        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so each call yields a distinct id
        /// for the import part's relationship.
        /// </summary>
        private string GenAltChunkId()
        {
            const string str = "AltChunkId{0}";
            var guid = Guid.NewGuid();
            return string.Format(str, guid.ToString("N"));
        }
    }
}
