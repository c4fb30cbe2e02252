using System;
using System.Linq;
using MelsaLor.Logic.Contracts;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models;
using System.Xml.XPath;
using Newtonsoft.Json.Linq;

namespace MelsaLor.Logic.ReportDesigner
{
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        /// <summary>
        /// Header is always handled before footer.
        /// </summary>
        private void ProcessHeaderAndFooter(ReportDefinition rd) {
            // A null section is skipped entirely, while an empty string is still processed and
            // yields false.
            if (rd.Header != null)
                {
                    // The match is on literal text, ignoring case only, so an empty items element
                    // written as "<Items/>" or "<Items></Items>" gives false.
                    var headerResult = rd.Header.Contains("<Items />", StringComparison.OrdinalIgnoreCase);
                    ProcessHeaderFooterContent(headerResult, rd.Header);
                }
            if (rd.Footer != null)
                {
                    var footerResult = rd.Footer.Contains("<Items />", StringComparison.OrdinalIgnoreCase);
                    ProcessHeaderFooterContent(footerResult, rd.Footer);
                }
        }

        /// <summary>
        /// A section whose text holds an empty items element has nothing to check; otherwise the
        /// names of the items in its JSON rows (as the exporters read them) are validated.
        /// </summary>
        private void ProcessHeaderFooterContent(bool hasEmptyItems, string content)
        {
            if (hasEmptyItems || !content.TrimStart().StartsWith("{")) return;
            var rows = JObject.Parse(content).GetValue("rows", StringComparison.OrdinalIgnoreCase);
            if (rows != null && rows.HasValues) ValidateNameInHeaderFooterContainer(rows);
        }
    }
}
