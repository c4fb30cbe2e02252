/*
 * Builds HTML for gauge export data by passing it and the context's settings to the inherited
 * image-layout routine.
 */
using System.Collections.Generic;
using HtmlTags;
using MelsaLor.Framework.Models.Exporting;

namespace MelsaLor.Exporting.Html.Builder
{
    public class HtmlGaugeBuilder : HtmlPartBuilder
    {
        public HtmlGaugeBuilder()
        {
        }

        public override List<HtmlTag> Build(ExportData data, ExportContext context, int subReportLevel = 0, HtmlDocument htmlDocument = null)
        {
            // Only the context's settings are used, and subReportLevel and htmlDocument are
            // ignored; a null context throws when Setting is read.
            return BuildImageLayout(data, context.Setting);
        }
    }
}
