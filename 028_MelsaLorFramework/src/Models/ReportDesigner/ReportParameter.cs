/*
 * Base request for report operations. It adds a ReportKey, a preview row count, a list of
 * relationship ids and a data-source validation flag to the paging settings of PagedRequest.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Models.Paging;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class ReportParameter : PagedRequest
    { 
        private ReportKey _ReportKey;
        private int _PreviewRecord;
        private List<Guid> _RelationShipIds;
        private bool _ValidateReportDataSource;

        /// <summary>
        /// Turns ValidateReportDataSource on by default, so a caller must clear it explicitly.
        /// Every other setting starts at its type default, with ReportKey and RelationShipIds null.
        /// </summary>
        public ReportParameter() : base()
        {
            _ValidateReportDataSource = true;
        }

        public ReportKey ReportKey
        {
            get
            {
                return _ReportKey;
            }
            set
            {
                _ReportKey = value;
            }
        }

        public int PreviewRecord
        {
            get
            {
                return _PreviewRecord;
            }
            set
            {
                _PreviewRecord = value;
            }
        }

        /// <summary>
        /// Null until assigned; the class never creates this list, so readers must handle null.
        /// </summary>
        public List<Guid> RelationShipIds
        {
            get
            {
                return _RelationShipIds;
            }
            set
            {
                _RelationShipIds = value;
            }
        }

        public bool ValidateReportDataSource
        {
            get { return _ValidateReportDataSource; }
            set { _ValidateReportDataSource = value; }
        }
    }
}
