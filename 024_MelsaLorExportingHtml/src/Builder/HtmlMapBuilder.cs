/*
 * Renders a map part through the inherited image layout, passing only the export data and the
 * context's settings.
 */
using HtmlTags;
using MelsaLor.Framework.Models.Exporting;
using System.Collections.Generic;

namespace MelsaLor.Exporting.Html.Builder
{
    public class HtmlMapBuilder : HtmlPartBuilder
    {
        public HtmlMapBuilder() : base() { }

        /// <summary>
        /// subReportLevel and htmlDocument are not used here.
        /// </summary>
        public override List<HtmlTag> Build(ExportData data, ExportContext context, int subReportLevel = 0, HtmlDocument htmlDocument = null) =>
            BuildImageLayout(data, context.Setting);                
    }
}
