/*
 * Turns a grid part into HTML tags: its JSON definition becomes a ReportPartGrid, title and
 * description tags come first, then a builder chosen by the grid's style through HtmlGridFactory
 * appends the grid itself.
 */
using HtmlTags;
using MelsaLor.Exporting.Html.Builder;
using MelsaLor.Framework.Models.Exporting;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using MelsaLor.Framework.Models.ReportDesigner;
using Newtonsoft.Json;

namespace MelsaLor.Exporting.Html.Builder
{
    public class HtmlGridBuilder : HtmlPartBuilder
    {
        /// <summary>
        /// HtmlGridBuilder constructor. 
        /// </summary>
        public HtmlGridBuilder() : base() { }

        public override List<HtmlTag> Build(ExportData data, ExportContext context, int subReportLevel = 0, HtmlDocument htmlDocument = null)
        {
            var tags = new List<HtmlTag>();
            var part = JsonConvert.DeserializeObject<ReportPartGrid>(data.Definition.PartContent);
            // If the JSON deserializes to null, an empty list is returned with no title either.
            if (part == null) return tags;

            tags.AddRange(BuildTitleDescription(part));

            var gridBuilder = HtmlGridFactory.CreateGridBuilder(part.GridStyle);
            // When the factory returns null for the style, only the title and description tags are
            // returned.
            if (gridBuilder != null)
                tags.AddRange(gridBuilder.BuildGrid(data, context.Setting, subReportLevel, htmlDocument));

            return tags;
        }
    }
}
