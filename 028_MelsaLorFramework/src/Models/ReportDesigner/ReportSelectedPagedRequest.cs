/*
 * Extends ReportPagedRequest with a list of selected query sources. The list is null until
 * assigned, and the other filters are inherited.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class ReportSelectedPagedRequest : ReportPagedRequest
    {
        private List<ReportSelectedQuerySource> _querySources;

        public ReportSelectedPagedRequest()
        {
        }

        public List<ReportSelectedQuerySource> QuerySources
        {
            get { return _querySources; }
            set { _querySources = value; }
        }
    }
}
