using System.Linq;
using HtmlTags;
using ExportContext = MelsaLor.Framework.Models.Exporting.ExportContext;

namespace MelsaLor.Exporting.Html.Builder
{
    public partial class HtmlBuilder
    {
        /// <summary>
        /// Builds the HTML page of an export: the title and description, the report's filter
        /// summary, then the parts laid out as a dashboard or as a report, under the page header
        /// and footer.
        /// </summary>
        public HtmlDocument Build(ExportContext context)
        {
            var document = CreateDashboardHtmlDocument();
            var headerTag = RawHeaderContentTag(context.Header, context);
            var footerTag = RawFooterContentTag(context.Footer, context);

            document.Body.Append(BuildDashboardReadonlyFormat(context.TitleDescription));
            // As the Word export: a report shows the first part's filters once, above its parts.
            if (!context.IsExportDashboard && !context.Setting.IsDashboardPartExport && context.Data.Any())
            {
                document.Body.Append(GetFilterContentHtml(context.Data.First().FilterSetting, HtmlTagConstants.BidFilter));
            }

            if (context.IsExportDashboard)
            {
                BuildDashboard(document, context, headerTag, footerTag);
            }
            else
            {
                BuildReportLayout(document, context, headerTag, footerTag);
            }

            return document;
        }
    }
}
