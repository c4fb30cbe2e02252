/*
 * Turns a text part's JSON definition into HTML tags. Build parses the part content and passes the
 * header and footer HTML, with their style settings, through BuildSection, then tags them with a
 * class. The body goes into its own container div.
 */
using HtmlTags;
using MelsaLor.Exporting.Html;
using MelsaLor.Framework.Models.Exporting;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace MelsaLor.Exporting.Html.Builder
{
    public class HtmlTextBuilder : HtmlPartBuilder
    {
        public HtmlTextBuilder()
        { }

        /// <summary>
        /// A header or footer section of a text part: its HTML in a div that carries the
        /// section's style settings (CSS declarations).
        /// </summary>
        private HtmlTag BuildSection(object html, string settings)
        {
            var section = new HtmlTag("div").AppendHtml(html?.ToString());
            if (!string.IsNullOrEmpty(settings))
            {
                section.Attr("style", settings);
            }
            return section;
        }

        public override List<HtmlTag> Build(ExportData data, ExportContext context, int subReportLevel = 0, HtmlDocument htmlDocument = null)
        {
            // PartContent should be JSON with header, footer and body objects. A null result, as
            // from the literal null, returns an empty list.
            dynamic obj = JsonConvert.DeserializeObject<dynamic>(data.Definition.PartContent);
            var htmlTags = new List<HtmlTag>();

            if (obj == null)
                return htmlTags;

            HtmlTag header = null;
            HtmlTag footer = null;
            var vbcontainer = new HtmlTag("div");

            if (!string.IsNullOrEmpty(obj.header.content.html))
            {
                // settings is itself a JSON-encoded string, so it is decoded a second time to get
                // raw CSS, e.g. "\"color:red\"" becomes color:red.
                header = this.BuildSection(obj.header.content.html, JsonConvert.DeserializeObject<string>(obj.header.settings)).AddClass("header");
            }

            if (!string.IsNullOrEmpty(obj.footer.content.html))
            {
                footer = this.BuildSection(obj.footer.content.html, JsonConvert.DeserializeObject<string>(obj.footer.settings)).AddClass("footer");
            }

            // The list always gets three entries, in the order header, footer, body. Header or
            // footer stays null when its html is empty.
            htmlTags.Add(header);
            htmlTags.Add(footer);
            // Unlike the sections, which use AppendHtml, the body html goes in through Text.
            htmlTags.Add(vbcontainer.Text(obj.body.html));

            // Naming after insertion still takes effect, because the list holds this same tag
            // instance.
            vbcontainer.Name("vb-container");

            return htmlTags;
        }
    }
}
