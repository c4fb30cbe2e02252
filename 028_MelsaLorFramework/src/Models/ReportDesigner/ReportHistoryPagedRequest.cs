/*
 * A paged request for a report's history, narrowing the inherited paging by an optional ReportId.
 */
using System;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class ReportHistoryPagedRequest : ReportPagedRequest
    {
        public ReportHistoryPagedRequest() : base()
        {

        }

        private Guid? _ReportId;

        public Guid? ReportId
        {
            get { return _ReportId; }
            set { _ReportId = value; }
        }
    }
}
