/*
 * Defines the request and result objects that carry paging, filtering and sorting state, plus a
 * set of export models and one configuration section. PagedRequest's constructor sets page index
 * 0, page size 100 and empty criteria and sort lists. Each derived request adds fields for one
 * kind of list and gets those defaults, because its empty constructor runs the base constructor
 * first. PagedResult<T> pairs the same PagingInfo fields with a typed Result. SearchCriteria and
 * SortOrder, or its SortParam subtype, are the items in a request's lists, and RemoveEmptyCriteria
 * drops criteria that have no value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;

namespace MelsaLor.Framework.Models.Paging {

    /// <summary>
    /// Carries a dashboard definition, a common filter name and two flags on top of the paging
    /// fields. IncludeAll and IncludeBlank start false because the constructor sets nothing, while
    /// the PagedRequest base still supplies page 0, size 100 and empty criteria and sort lists.
    /// </summary>
    public class DashboardFilterFieldPagedRequest : PagedRequest {
        public DashboardFilterFieldPagedRequest() {
        }

        private MelsaLor.Framework.Models.Dashboard.DashboardDefinition dashboard;
        public MelsaLor.Framework.Models.Dashboard.DashboardDefinition Dashboard {
            get { return this.dashboard; }
            set { this.dashboard = value; }
        }

        private string commonFilterName;
        public string CommonFilterName {
            get { return this.commonFilterName; }
            set { this.commonFilterName = value; }
        }

        private bool includeAll;
        public bool IncludeAll {
            get { return this.includeAll; }
            set { this.includeAll = value; }
        }

        private bool includeBlank;
        public bool IncludeBlank {
            get { return this.includeBlank; }
            set { this.includeBlank = value; }
        }

    }
}

namespace MelsaLor.Framework.Models.Paging {

    /// <summary>
    /// Adds the server type name, server and database name as text, a LoadFromDatabase flag and a
    /// mapping type to the paging fields. The constructor sets none of them, so the strings start
    /// null, the flag starts false and Type starts at the enum's zero value.
    /// </summary>
    public class DatabaseMappingPagedRequest : PagedRequest {
        public DatabaseMappingPagedRequest() {
        }

        private bool loadFromDatabase;
        public bool LoadFromDatabase {
            get { return this.loadFromDatabase; }
            set { this.loadFromDatabase = value; }
        }

        private string serverTypeName;
        public string ServerTypeName {
            get { return this.serverTypeName; }
            set { this.serverTypeName = value; }
        }

        private string databaseServer;
        public string DatabaseServer {
            get { return this.databaseServer; }
            set { this.databaseServer = value; }
        }

        private string databaseName;
        public string DatabaseName {
            get { return this.databaseName; }
            set { this.databaseName = value; }
        }

        private MelsaLor.Framework.Constants.DatabaseMappingType type;
        public MelsaLor.Framework.Constants.DatabaseMappingType Type {
            get { return this.type; }
            set { this.type = value; }
        }

    }
}

namespace MelsaLor.Framework.Models.Paging {

    /// <summary>
    /// The only added filter is a non-nullable Guid, so unlike the nullable ids in other requests
    /// here it cannot be left null.
    /// </summary>
    public class QuerySourceCategoryPagedRequest : PagedRequest {
        public QuerySourceCategoryPagedRequest() {
        }

        private Guid connectionId;
        public Guid ConnectionId {
            get { return this.connectionId; }
            set { this.connectionId = value; }
        }

    }
}

namespace MelsaLor.Framework.Models.Paging {
    /// <summary>
    /// Has the same IncludeAll and IncludeBlank flags as DashboardFilterFieldPagedRequest, but
    /// carries a report saving parameter in place of the dashboard and common filter name.
    /// </summary>
    public class ReportFilterFieldPagedRequest : PagedRequest {
        public ReportFilterFieldPagedRequest() {
        }

        // Key of the criterion that searches the filter's values by text.
        public const string FilterTextSearchByColumnName = "Value";

        private MelsaLor.Framework.Models.ReportDesigner.ReportSavingParameter reportParameter;
        public MelsaLor.Framework.Models.ReportDesigner.ReportSavingParameter ReportParameter {
            get { return this.reportParameter; }
            set { this.reportParameter = value; }
        }

        private bool includeAll;
        public bool IncludeAll {
            get { return this.includeAll; }
            set { this.includeAll = value; }
        }

        private bool includeBlank;
        public bool IncludeBlank {
            get { return this.includeBlank; }
            set { this.includeBlank = value; }
        }
    }
}

namespace MelsaLor.Framework.Models.Paging {
    /// <summary>
    /// Base of every request type here. It holds tenant, search criteria, sort orders, parent ids
    /// and free search text on top of the PagingInfo fields.
    /// </summary>
    public class PagedRequest : PagingInfo {
        /// <summary>
        /// Sets the defaults that all derived requests inherit: index 0, 100 items per page, and
        /// empty Criteria and SortOrders lists so callers can add to them without a null check.
        /// ParentIds, TenantId and SearchText are not set and stay null, and the PagingInfo fields
        /// Total, SkipItems and IsLastPage stay 0 and false.
        /// </summary>
        public PagedRequest() {
            PageIndex = 0;
            PageSize = 100;
            Criteria = new List<SearchCriteria>();
            SortOrders = new List<SortOrder>();
        }

        private Guid? tenantId;
        public Guid? TenantId {
            get { return this.tenantId; }
            set { this.tenantId = value; }
        }

        /// <summary>
        /// The setter accepts null, so Criteria can be null again after a caller replaces it.
        /// RemoveEmptyCriteria checks for that case.
        /// </summary>
        private List<SearchCriteria> criteria;
        public List<SearchCriteria> Criteria {
            get { return this.criteria; }
            set { this.criteria = value; }
        }

        private List<SortOrder> sortOrders;
        public List<SortOrder> SortOrders {
            get { return this.sortOrders; }
            set { this.sortOrders = value; }
        }

        /// <summary>
        /// ParentIds is never created here, so it stays null until a caller assigns a list.
        /// </summary>
        private List<Guid?> parentIds;
        public List<Guid?> ParentIds {
            get { return this.parentIds; }
            set { this.parentIds = value; }
        }

        /// <summary>
        /// Replaces Criteria with a list that keeps, in their original order, only the criteria
        /// whose Value is neither null nor empty. Example: values "a", "" and null leave one
        /// criterion, "a". A whitespace-only value such as " " is kept. Only Value is checked, so a
        /// criterion with a Key and Argument but no Value is dropped. When Criteria is null nothing
        /// changes.
        /// </summary>
        public void RemoveEmptyCriteria() {
            if (Criteria != null) {
                // Builds a new list instead of removing items in place, so any other reference to
                // the old list still sees the removed items.
                var newList = Criteria.Where(o => !string.IsNullOrEmpty(o.Value)).ToList();
                Criteria = newList;
            }
        }

        /// <summary>
        /// Free search text kept apart from Criteria; RemoveEmptyCriteria does not touch it.
        /// </summary>
        public string SearchText { get; set; }
    }
}

namespace MelsaLor.Framework.Models.Paging {

    /// <summary>
    /// Pairs a typed Result with the PagingInfo fields. Unlike PagedRequest, its constructor sets
    /// no defaults, so PageSize starts at 0 here rather than 100.
    /// </summary>
    public class PagedResult<T> : PagingInfo {
        public PagedResult() {
        }

        private T result;
        public T Result {
            get { return this.result; }
            set { this.result = value; }
        }

    }
}

namespace MelsaLor.Framework.Models.Paging {

    /// <summary>
    /// Shared paging state for both requests and results. Nothing in these types derives SkipItems
    /// from PageIndex and PageSize or checks that they agree, so each value holds only what a
    /// caller put there.
    /// </summary>
    public class PagingInfo {
        public PagingInfo() {
        }

        /// <summary>Keys of the tree paging info that ReportCommon fills: the total and the last-leaf flag.</summary>
        public const string TOTAL_ITEMS = "TotalResult";
        /// <summary>
        /// Lookups match the text of these keys. Renaming a constant leaves them working, but
        /// changing its string changes which entry is read or written.
        /// </summary>
        public const string HAS_MORE_ITEMS = "IsLastLeaf";

        /// <summary>
        /// No setter here checks ranges, so negative or zero values for index, size, total or skip
        /// are stored as given.
        /// </summary>
        private int pageIndex;
        public int PageIndex {
            get { return this.pageIndex; }
            set { this.pageIndex = value; }
        }

        private int pageSize;
        public int PageSize {
            get { return this.pageSize; }
            set { this.pageSize = value; }
        }

        private int total;
        public int Total {
            get { return this.total; }
            set { this.total = value; }
        }

        private int skipItems;
        public int SkipItems {
            get { return this.skipItems; }
            set { this.skipItems = value; }
        }

        private bool isLastPage;
        public bool IsLastPage {
            get { return this.isLastPage; }
            set { this.isLastPage = value; }
        }

    }
}

namespace MelsaLor.Framework.Models.Paging {

    /// <summary>
    /// The query source is carried as a whole object rather than an id.
    /// </summary>
    public class QuerySourceFieldPagedRequest : PagedRequest {
        public QuerySourceFieldPagedRequest() {
        }

        private QuerySource querySource;
        public QuerySource QuerySource {
            get { return this.querySource; }
            set { this.querySource = value; }
        }
    }
}

namespace MelsaLor.Framework.Models.Paging {

    /// <summary>
    /// The query source type is plain text, and null leaves it unset.
    /// </summary>
    public class QuerySourcePagedRequest : PagedRequest {
        public QuerySourcePagedRequest() {
        }

        private string querySourceType;
        public string QuerySourceType {
            get { return this.querySourceType; }
            set { this.querySourceType = value; }
        }

    }
}

namespace MelsaLor.Framework.Models.Paging {

    /// <summary>
    /// One entry of RelationshipPagedRequest.RelationshipOrders, linking an alias and a joined
    /// query source id to a selected foreign alias and an integer position. Nothing here sorts the
    /// entries or checks RelationshipPosition, so duplicate or gapped positions are stored as
    /// given.
    /// </summary>
    public class RelationshipOrder {
        public RelationshipOrder() {
        }

        private string alias;
        public string Alias {
            get { return this.alias; }
            set { this.alias = value; }
        }

        private Guid? joinQuerySourceId;
        public Guid? JoinQuerySourceId {
            get { return this.joinQuerySourceId; }
            set { this.joinQuerySourceId = value; }
        }

        private string selectedForeignAlias;
        public string SelectedForeignAlias {
            get { return this.selectedForeignAlias; }
            set { this.selectedForeignAlias = value; }
        }

        private int relationshipPosition;
        public int RelationshipPosition {
            get { return this.relationshipPosition; }
            set { this.relationshipPosition = value; }
        }

	}
}

namespace MelsaLor.Framework.Models.Paging {
    /// <summary>
    /// Sets RelationshipOrders to an empty list and SelectedDataSourceChanged to true, so a new
    /// request starts with the flag set. QuerySources is left null, and ObjectId and QuerySourceId
    /// start null.
    /// </summary>
    public class RelationshipPagedRequest : PagedRequest {
        public RelationshipPagedRequest() {
            RelationshipOrders = new List<RelationshipOrder>();
            SelectedDataSourceChanged = true;
        }

        private Guid? querySourceId;
        public Guid? QuerySourceId {
            get { return this.querySourceId; }
            set { this.querySourceId = value; }
        }

        private Guid? objectId;
        public Guid? ObjectId {
            get { return this.objectId; }
            set { this.objectId = value; }
        }

        private List<RelationshipOrder> relationshipOrders;
        public List<RelationshipOrder> RelationshipOrders {
            get { return this.relationshipOrders; }
            set { this.relationshipOrders = value; }
        }

        private List<MelsaLor.Framework.Models.ReportDesigner.ReportSelectedQuerySource> querySources;
        public List<MelsaLor.Framework.Models.ReportDesigner.ReportSelectedQuerySource> QuerySources {
            get { return this.querySources; }
            set { this.querySources = value; }
        }

        private bool selectedDataSourceChanged;
        public bool SelectedDataSourceChanged {
            get { return this.selectedDataSourceChanged; }
            set { this.selectedDataSourceChanged = value; }
        }
	}
}

namespace MelsaLor.Framework.Models.Paging {
    /// <summary>
    /// One filter term in PagedRequest.Criteria: a key, a value, an operation and an optional
    /// argument. The constructor defaults Operation to Equal, so a criterion built with only Key
    /// and Value uses that operation.
    /// </summary>
    public class SearchCriteria {
        public SearchCriteria() {
            Operation = SearchOperation.Equal;
        }

        private string key;
        public string Key {
            get { return this.key; }
            set { this.key = value; }
        }

        /// <summary>
        /// RemoveEmptyCriteria checks only this field: a null or empty value removes the whole
        /// criterion.
        /// </summary>
        private string value;
        public string Value {
            get { return this.value; }
            set { this.value = value; }
        }

        private SearchOperation operation;
        public SearchOperation Operation {
            get { return this.operation; }
            set { this.operation = value; }
        }

	    /// <summary>
	    /// RemoveEmptyCriteria does not look at Argument, so a criterion with an Argument but no
	    /// Value is still removed.
	    /// </summary>
	    public string Argument { get; set; }
	}
}

namespace MelsaLor.Framework.Models.Paging {

    /// <summary>
    /// Derives from SortOrder, so it can go into PagedRequest.SortOrders. It adds a sorting type
    /// and a data format, both as text.
    /// </summary>
    public class SortParam : SortOrder {
        public SortParam() {
        }

        private string sortingType;
        public string SortingType {
            get { return this.sortingType; }
            set { this.sortingType = value; }
        }
        public string DataFormat { get; set; }
	}
}

namespace MelsaLor.Framework.Models.Paging {

    /// <summary>
    /// One entry of PagedRequest.SortOrders. Descending starts false, so a new entry sorts
    /// ascending on Key unless a caller sets it.
    /// </summary>
    public class SortOrder {
        public SortOrder() { }
        
        private string key;
        public string Key {
            get { return this.key; }
            set { this.key = value; }
        }

        private bool descending;
        public bool Descending {
            get { return this.descending; }
            set { this.descending = value; }
        }

    }
}

namespace MelsaLor.Framework.Models.Paging {
    /// <summary>
    /// Adds only a SystemLevel flag, which is false by default.
    /// </summary>
    public class SystemSchedulingPagedRequest : PagedRequest {
        public SystemSchedulingPagedRequest() {
        }

        private bool systemLevel;
        public bool SystemLevel {
            get { return this.systemLevel; }
            set { this.systemLevel = value; }
        }

    }
}

namespace MelsaLor.Framework.Models.Paging {
    /// <summary>
    /// Result type whose Result is a list of subscriptions. It adds TenantId and TenantName because
    /// PagingInfo has no tenant field, and they are separate from PagedRequest.TenantId.
    /// </summary>
    public class SystemSchedulingPagedResult : PagedResult<List<MelsaLor.Framework.Models.DBStructure.Subscription>> {
        public SystemSchedulingPagedResult() {
        }

        private Guid? tenantId;
        public Guid? TenantId {
            get { return this.tenantId; }
            set { this.tenantId = value; }
        }

        private string tenantName;
        public string TenantName {
            get { return this.tenantName; }
            set { this.tenantName = value; }
        }
	}
}

namespace MelsaLor.Framework.Models.Paging {

    /// <summary>
    /// ReportingType is a plain int with no range check and starts at 0.
    /// </summary>
    public class SystemVariablePagedRequest : PagedRequest {
        public SystemVariablePagedRequest() {
        }

        private int reportingType;
        public int ReportingType {
            get { return this.reportingType; }
            set { this.reportingType = value; }
        }
      
    }
}

namespace MelsaLor.Framework.Models.Paging {
    /// <summary>
    /// Adds user filters on top of the paging fields. The constructor does not create SearchByRole
    /// or VisibleUserIds, so both stay null until a caller sets them. IncludeRootAdminIfMatch
    /// starts false.
    /// </summary>
    public class UserPagedRequest : PagedRequest {
        public UserPagedRequest() {
        }

        private List<MelsaLor.Framework.Models.DBStructure.RoleDetail> searchByRole;
        public List<MelsaLor.Framework.Models.DBStructure.RoleDetail> SearchByRole {
            get { return this.searchByRole; }
            set { this.searchByRole = value; }
        }

        private List<Guid> visibleUserIds;
        public List<Guid> VisibleUserIds {
            get { return this.visibleUserIds; }
            set { this.visibleUserIds = value; }
        }

        private UserModeType userModeType;
        public UserModeType UserModeType {
            get { return this.userModeType; }
            set { this.userModeType = value; }
        }

        private bool includeRootAdminIfMatch;
        public bool IncludeRootAdminIfMatch {
            get { return this.includeRootAdminIfMatch; }
            set { this.includeRootAdminIfMatch = value; }
        }

    }
}

namespace MelsaLor.Framework.Models.Paging {

    /// <summary>
    /// The report, dashboard and creator ids are nullable, so each can be left unset, and the two
    /// flags start false. The Subscriptions list also starts null.
    /// </summary>
    public class SubscriptionPagedRequest : PagedRequest {
        public SubscriptionPagedRequest() {
        }

        private Guid? reportId;
        public Guid? ReportId {
            get { return this.reportId; }
            set { this.reportId = value; }
        }

        private Guid? dashboardId;
        public Guid? DashboardId {
            get { return this.dashboardId; }
            set { this.dashboardId = value; }
        }

        private bool isSubscription;
        public bool IsSubscription {
            get { return this.isSubscription; }
            set { this.isSubscription = value; }
        }

        private bool isReportingOwner;
        public bool IsReportingOwner {
            get { return this.isReportingOwner; }
            set { this.isReportingOwner = value; }
        }

        private Guid? createdById;
        public Guid? CreatedById {
            get { return this.createdById; }
            set { this.createdById = value; }
        }

        private List<MelsaLor.Framework.Models.DBStructure.Subscription> subscriptions;
        public List<MelsaLor.Framework.Models.DBStructure.Subscription> Subscriptions {
            get { return this.subscriptions; }
            set { this.subscriptions = value; }
        }
	}
}

namespace MelsaLor.Framework.Models.Exporting {

    /// <summary>
    /// Export form of a dashboard: its definition together with a list of report definitions, a
    /// version string and category data.
    /// </summary>
    public class ExportDashboardDefinition : ExportFileDefinition {
        public ExportDashboardDefinition() {
        }

        private string version;
        public string Version {
            get { return this.version; }
            set { this.version = value; }
        }
        private MelsaLor.Framework.Models.Dashboard.DashboardDefinition dashboardDefinition;
        public MelsaLor.Framework.Models.Dashboard.DashboardDefinition DashboardDefinition {
            get { return this.dashboardDefinition; }
            set { this.dashboardDefinition = value; }
        }

        private List<MelsaLor.Framework.Models.ReportDesigner.ReportDefinition> reportDefinitions;
        public List<MelsaLor.Framework.Models.ReportDesigner.ReportDefinition> ReportDefinitions {
            get { return this.reportDefinitions; }
            set { this.reportDefinitions = value; }
        }

        // The dashboard categories an external import places the dashboard in.
        public List<string> DashboardCategories { get; set; }
        /// <summary>
        /// A single category name held apart from the DashboardCategories list. Nothing here keeps
        /// the two consistent.
        /// </summary>
        public string DashboardCategoryName { get; set; }

	}
}

namespace MelsaLor.Framework.Models.Exporting {
    /// <summary>
    /// Export form of one report: its definition, a version string, an approval flag and category
    /// data.
    /// </summary>
    public class ExportReportDefinition : ExportFileDefinition {
        public ExportReportDefinition() {
        }

        private string version;
        public string Version {
            get { return this.version; }
            set { this.version = value; }
        }
        private MelsaLor.Framework.Models.ReportDesigner.ReportDefinition reportDefinition;
        public MelsaLor.Framework.Models.ReportDesigner.ReportDefinition ReportDefinition {
            get { return this.reportDefinition; }
            set { this.reportDefinition = value; }
        }

        // Whether an externally imported report is approved, and the report categories it goes into.
        public bool Approved { get; set; }
        public List<string> ReportCategories { get; set; }
        /// <summary>
        /// Nothing here keeps this single name consistent with the ReportCategories list.
        /// </summary>
        public string ReportCategoryName { get; set; }
	}
}

namespace MelsaLor.Framework.Models.Exporting {
    /// <summary>
    /// A date-time value as text, with a format string and an Excel format kind. The three fields
    /// are independent, and nothing here converts between them.
    /// </summary>
    public class DateTimeInFormat {
        public DateTimeInFormat() {
        }

        private ExcelFormats excelFormat;
        public ExcelFormats ExcelFormat {
            get { return this.excelFormat; }
            set { this.excelFormat = value; }
        }

        private string format;
        public string Format {
            get { return this.format; }
            set { this.format = value; }
        }
        private string value;
        public string Value {
            get { return this.value; }
            set { this.value = value; }
        }

    }
}

namespace MelsaLor.Framework.Models.Exporting {

    /// <summary>
    /// Configuration section whose properties read and write through the ConfigurationSection
    /// indexer, using the name given in each ConfigurationProperty attribute. cloudEnable is a
    /// simple attribute, and azureCloudService is a nested element because its type derives from
    /// ConfigurationElement. The class is sealed, so it cannot be subclassed.
    /// </summary>
    public sealed class EvopdfConfiguration : ConfigurationSection {
        public EvopdfConfiguration() {
        }

        [ConfigurationProperty("cloudEnable")]
        [DefaultSettingValue("false")]
        public bool CloudEnable {
            // The cast unboxes the stored value, so the value held under this key has to be a bool
            // for the read to succeed.
            get => (bool)this["cloudEnable"];
            set => this["cloudEnable"] = value;
        }

        [ConfigurationProperty("azureCloudService")]
        public AzureCloudServiceElement AzureCloudService {
            // The as cast gives null instead of throwing if the stored value is not an
            // AzureCloudServiceElement.
            get => this["azureCloudService"] as AzureCloudServiceElement;
            set => this["azureCloudService"] = value;
        }

        /// <summary>
        /// Nested element holding server, port and service password, all as strings. Port is kept
        /// as text and is not parsed to a number here.
        /// </summary>
        public class AzureCloudServiceElement : ConfigurationElement {

            public AzureCloudServiceElement() {
            }

            [ConfigurationProperty("server")]
            public string Server {
                get => this["server"] as string;
                set => this["server"] = value;
            }

            [ConfigurationProperty("port")]
            public string Port {
                get => this["port"] as string;
                set => this["port"] = value;
            }

            [ConfigurationProperty("servicePassword")]
            public string ServicePassword {
                get => this["servicePassword"] as string;
                set => this["servicePassword"] = value;
            }
        }
    }
}

namespace MelsaLor.Framework.Models.Exporting {
    /// <summary>
    /// Builds a smart tag from one HTML node by passing the node and true to the FormSmartTag base
    /// constructor. It adds no members, so all behavior comes from the base.
    /// </summary>
    public class FormDateTime : FormSmartTag {
        public FormDateTime(HtmlAgilityPack.HtmlNode fieldNode) : base(fieldNode, true) {
            
        }
    }
}

namespace MelsaLor.Framework.Models.Exporting {
    /// <summary>
    /// One embedded report's export data: the export data, a built content string, the report and
    /// report part ids, and the report name and part title.
    /// </summary>
    public class EmbeddedReportContent {
        public EmbeddedReportContent() {
        }

        private ExportData exportData;
        public ExportData ExportData {
            get { return this.exportData; }
            set { this.exportData = value; }
        }
        // The tag key a form's "[$key]" smart tag names this embedded report by.
        public string AssociateKey { get; set; }

        private string buildContent;
        public string BuildContent {
            get { return this.buildContent; }
            set { this.buildContent = value; }
        }

        private Guid? reportId;
        public Guid? ReportId {
            get { return this.reportId; }
            set { this.reportId = value; }
        }

        private Guid? reportPartId;
        public Guid? ReportPartId {
            get { return this.reportPartId; }
            set { this.reportPartId = value; }
        }

        private string reportName;
        public string ReportName {
            get { return this.reportName; }
            set { this.reportName = value; }
        }

        private string reportPartTitle;
        public string ReportPartTitle {
            get { return this.reportPartTitle; }
            set { this.reportPartTitle = value; }
        }

    }
}

namespace MelsaLor.Framework.Models.Exporting {

    /// <summary>
    /// A cell value as text, with its Excel format kind and an optional custom format string.
    /// Nothing here checks that CustomFormat fits Type.
    /// </summary>
    public class ExcelFormattedValue {
        public ExcelFormattedValue() {
        }

        private string value;
        public string Value {
            get { return this.value; }
            set { this.value = value; }
        }

        private ExcelFormats type;
        public ExcelFormats Type {
            get { return this.type; }
            set { this.type = value; }
        }

        private string customFormat;
        public string CustomFormat {
            get { return this.customFormat; }
            set { this.customFormat = value; }
        }

    }
}
