/*
 * Narrows a report page request to one ReportSection while keeping every filter inherited from
 * ReportPagedRequest.
 */
using MelsaLor.Framework.Constants;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class ReportSectionPagedRequest : ReportPagedRequest
    {
        private ReportSection _section;

        public ReportSectionPagedRequest()
        {
        }

        public ReportSection Section
        {
            get { return _section; }
            set { _section = value; }
        }
    }
}
