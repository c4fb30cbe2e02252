/*
 * Defines the contract for turning export data and its context into HtmlTags elements.
 */
using HtmlTags;
using MelsaLor.Framework.Models.Exporting;
using System.Collections.Generic;

namespace MelsaLor.Exporting.Html.Builder
{
    public interface IHtmlPartBuilder
    {
        List<HtmlTag> Build(ExportData data, ExportContext context, int subReportLevel = 0, HtmlDocument htmlDocument = null);
    }
}
