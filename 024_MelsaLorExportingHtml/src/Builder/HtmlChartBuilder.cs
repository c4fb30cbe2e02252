/*
 * Renders a chart export part as HTML by passing its data and the context's settings to the base
 * class's image layout.
 */
using System.Collections.Generic;
using HtmlTags;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Exporting;

namespace MelsaLor.Exporting.Html.Builder
{
	public class HtmlChartBuilder : HtmlPartBuilder
    {
        public HtmlChartBuilder()
        {
        }

		public override List<HtmlTag> Build(ExportData data, ExportContext context, int subReportLevel = 0, HtmlDocument htmlDocument = null)
		{
			// Only context.Setting is passed on; subReportLevel and htmlDocument go unused here.
			return base.BuildImageLayout(data, context.Setting);
		}
	}
}
