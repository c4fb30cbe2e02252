/*
 * Request model for loading report or dashboard data. It carries target identifiers, filters,
 * paging, sort orders, per-key filter value and operator overrides, and load flags.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Paging;

namespace MelsaLor.API.Models
{
    public class FusionDataRequest
    {
        /// <summary>
        /// The defaults give non-null empty filter and override collections, a fresh PagingInfo,
        /// ExpandedLevel -1, LoadDraft true and LoadDefaultData false. SortOrders is not set here
        /// and stays null, and LoadAll and InheritMasterReportFilter default to false.
        /// </summary>
        public FusionDataRequest()
        {
            ExpandedLevel = -1;
            Filters = new List<FilterItem>();
            Paging = new PagingInfo();
            OverridingFilterValue = new Dictionary<string, string>();
            OverridingFilterOperator = new Dictionary<string, Guid>();
            LoadDraft = true;
            LoadDefaultData = false;
        }
        public string UserAction { get; set; }
        public Guid? ReportId { get; set; }
        public Guid? ReportPartId { get; set; }
        public Guid? DashboardId { get; set; }
        public Guid? DashboardPartId { get; set; }
        public Guid? TenantId { get; set; }
        public List<FilterItem> Filters { get; set; }
        public Guid? MasterReportId { get; set; }
        public bool InheritMasterReportFilter { get; set; }
        public PagingInfo Paging { get; set; }
        public Dictionary<string, string> OverridingFilterValue { get; set; }
        public Dictionary<string, Guid> OverridingFilterOperator { get; set; }
        public List<SortParam> SortOrders { get; set; }
        public bool LoadDraft { get; set; }
        public bool LoadAll { get; set; }
        public bool LoadDefaultData { get; set; }
        public int ExpandedLevel { get; set; }
    }
}
