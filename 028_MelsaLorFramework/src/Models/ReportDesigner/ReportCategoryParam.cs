/*
 * Extends ReportParam with a connection id and name, a list of query source names, and a ParamName
 * kept apart from the inherited Name. The list is null until assigned.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class ReportCategoryParam : ReportParam
    {
        private List<string> _querySourceNames;

        public ReportCategoryParam()
        {
        }

        public System.Guid ConnectionId { get; set; }
        public string ConnectionName { get; set; }

        public List<string> QuerySourceNames
        {
            get { return _querySourceNames; }
            set { _querySourceNames = value; }
        }
        public string ParamName { get; set; }
    }
}
