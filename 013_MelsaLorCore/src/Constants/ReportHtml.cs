using MelsaLor.Framework.Constants;

namespace MelsaLor.Core
{
    /// <summary>
    /// The tag and id attribute of a report embedded in a report part's HTML.
    /// </summary>
    internal static class ReportHtml
    {
        public const string ReportTextTag = HTMLDataProperty.EmbededReportTag;
        public const string ReportTextAttrId = HTMLDataProperty.Id;
    }
}
