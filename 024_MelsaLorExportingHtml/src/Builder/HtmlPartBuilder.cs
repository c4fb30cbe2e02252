/*
 * Turns report parts into HtmlTags trees for HTML export. Subclasses implement Build, and the
 * shared helpers here render chart parts as embedded images. BuildImageLayout reads the chart
 * definition from the part's JSON content and emits optional title and description tags. It then
 * adds one image per separator group, with page breaks between them, and each image is drawn by
 * BuildImageTag through ExportHelper.ConvertToImage.
 */
namespace MelsaLor.Exporting.Html.Builder
{
    using global::HtmlTags;

    using MelsaLor.Framework.Converters;
    using MelsaLor.Framework.Models.Exporting;
    using MelsaLor.Framework.Models.ReportDesigner;
    using MelsaLor.Framework.Utility;
    using MelsaLor.Utility;

    using Newtonsoft.Json;

    using System.Collections.Generic;
    using System.Linq;

    public abstract class HtmlPartBuilder : IHtmlPartBuilder
    {
        /// <summary>
        /// Build report part.
        /// </summary>
        /// <param name="data">Report Data.</param>
        /// <param name="context">Export context.</param>
        /// <param name="subReportLevel">Sub report level.</param>
        /// <param name="htmlDocument">Html document.</param>
        /// <returns>Html tags after built.</returns>
        public abstract List<HtmlTag> Build(ExportData data, ExportContext context, int subReportLevel = 0, HtmlDocument htmlDocument = null);

        /// <summary>
        /// Renders the chart to image bytes and embeds them as a data URI in a div. The default
        /// size is 98% of the definition width and 99% of its height. An overriding width keeps
        /// that ratio: Width 1000 and Height 600 give 980×594, and an overriding width of 490 gives
        /// height 490 * 594 / 980 = 297. An overriding height is applied last, so it replaces the
        /// scaled height.
        /// </summary>
        public virtual HtmlTag BuildImageTag(ExportData data, ExportSetting setting, object separatorValue = null)
        {
            var divTag = new HtmlTag("div");

            var width = data.Definition.Width * 98 / 100;
            var height = data.Definition.Height * 99 / 100;
            if (data.OverridingWidth.HasValue)
            {
                var tempWidth = width;
                width = data.OverridingWidth.Value;
                height = (width * height) / tempWidth;
            }

            if (data.OverridingHeight.HasValue)
            {
                height = data.OverridingHeight.Value;
            }

            var chart = ExportHelper.ConvertToImage(setting, data, width, height, separatorValue);
            // The MIME type is fixed to image/jpeg, and the height and width attributes repeat the
            // size passed to the renderer.
            var imgTag = new HtmlTag("img")
                .Attr("src", string.Format("data:{0};base64,{1}", "image/jpeg", System.Convert.ToBase64String(chart)))
                .Style("display", string.Format("table-cell"))
                .Attr("height", height)
                .Attr("width", width);
            divTag.Append(imgTag.Name("imgTag"));
            return divTag;
        }

        public virtual List<HtmlTag> BuildImageLayout(ExportData data, ExportSetting setting)
        {
            var definationPart = data.Definition.PartContent;
            // A null chart definition returns an empty list, without a title or description.
            var settings = JsonConvert.DeserializeObject<ReportPartChart>(
                definationPart,
                new ReportPartContentConverter());

            var htmlTags = new List<HtmlTag>();
            if (settings == null)
            {
                return htmlTags;
            }

            htmlTags.AddRange(this.BuildTitleDescription(settings));

            // With no records there is nothing to group, so a single image is built without a
            // separator value.
            if (!data.Data.Records.Any())
            {
                htmlTags.Add(this.BuildImageTag(data, setting));
                return htmlTags;
            }

            // Records are grouped by every separator field, using the field mapping and the s_
            // prefix; a null result falls back to one ungrouped image.
            var groupList = ExportHelper.GroupByMany(
                data.Data.Records,
                settings.Separators.Elements.Select(x => x.Field),
                data.Data.FieldsMapping,
                @"s_");
            if (groupList == null)
            {
                htmlTags.Add(this.BuildImageTag(data, setting));
                return htmlTags;
            }

            foreach (var group in groupList)
            {
                // The group's value is read from its first record under the group name and passed
                // to the renderer; a group with no records or without that key passes null.
                var items = group.Items.Cast<IDictionary<string, object>>().FirstOrDefault();
                var value = items != null && items.ContainsKey(group.Name) ? items[group.Name] : null;
                htmlTags.Add(this.BuildImageTag(data, setting, value));
                htmlTags.Add(HtmlBuilderHelper.CreateBreakPage());
            }

            // Every image was followed by a page break, so the last one is dropped, and no break
            // follows the final chart.
            htmlTags.Remove(htmlTags.Last());

            return htmlTags;
        }

        /// <summary>
        /// Returns at most two tags, title first. Each tag is added only if its text is non-empty
        /// and its settings serialize to a non-null StyleAttributes, because
        /// BuildTitleDescriptionPart returns null otherwise.
        /// </summary>
        public virtual List<HtmlTag> BuildTitleDescription(ReportPartContent reportPart)
        {
            HtmlTag titleTag = null;
            HtmlTag descriptionTag = null;

            if (reportPart.Title != null)
            {
                if (!string.IsNullOrEmpty(reportPart.Title.Text))
                {
                    titleTag = this.BuildTitleDescriptionPart(
                        reportPart.Title.Text,
                        SerializeUtil.Serialize<StyleAttributes>(reportPart.Title.Settings));
                    titleTag = titleTag?.Name("title");
                }
            }

            if (reportPart.Description != null)
            {
                if (!string.IsNullOrEmpty(reportPart.Description.Text))
                {
                    descriptionTag = this.BuildTitleDescriptionPart(
                        reportPart.Description.Text,
                        SerializeUtil.Serialize<StyleAttributes>(reportPart.Description.Settings));
                    descriptionTag = descriptionTag?.Name("description");
                }
            }

            var tags = new List<HtmlTag>();
            if (titleTag != null)
            {
                tags.Add(titleTag);
            }

            if (descriptionTag != null)
            {
                tags.Add(descriptionTag);
            }

            return tags;
        }

        /// <summary>
        /// A null style yields null, which BuildTitleDescription treats as no tag.
        /// </summary>
        public HtmlTag BuildTitleDescriptionPart(string text, StyleAttributes style)
        {
            if (style != null)
            {
                return HtmlBuilderHelper.GetStyleText(style, text);
            }

            return null;
        }
    }
}
