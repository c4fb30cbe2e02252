using MelsaLor.Framework.Constants;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.HierachyComparer;
using MelsaLor.Framework.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework;

namespace MelsaLor.Framework.Models.DBStructure
{
    /// <summary>
    /// The report entity
    /// </summary>
    [Entity("TelteraReport")]
    public class Report : Entity, IComputeCode, IHierarchyComparable
    {
        /// <summary>
        /// The name is stored as given and trimmed only when read, so the field may hold
        /// surrounding whitespace.
        /// </summary>
        private string _name;

        /// <summary>
        /// Name attribute
        /// </summary>
        [EntityMember]
        public string Name { get => _name?.Trim(); set => _name = value; }

        private List<ReportDataSource> _reportDataSource;

        /// <summary>
        /// To ensure order
        /// </summary>
        [HashCodeEntity]
        public List<ReportDataSource> ReportDataSource { get => _reportDataSource; set => _reportDataSource = value; }

        private CategoryType _type;

        /// <summary>
        /// Report type.
        /// </summary>
        [EntityMember]
        public CategoryType Type { get => _type; set => _type = value; }

        /// <summary>
        /// Report version; a copy or a new report starts at 1 and each import over it adds one.
        /// </summary>
        public int Version { get; set; }

        public Report()
        {
            // The list starts empty so that ComputeCode can enumerate it on a new report.
            ReportDataSource = new List<ReportDataSource>();
        }

        private int _previewRecord;

        /// <summary>
        /// The number of records that the report will display when rendering.
        /// </summary>
        [EntityMember]
        public int PreviewRecord { get => _previewRecord; set => _previewRecord = value; }

        private bool _advancedMode;

        /// <summary>
        /// To turn on/off the advance mode of the report designer.
        /// </summary>
        [EntityMember]
        public bool AdvancedMode { get => _advancedMode; set => _advancedMode = value; }

        private bool _allowNulls;

        /// <summary>
        /// Include NULL values.
        /// </summary>
        [EntityMember]
        public bool AllowNulls { get => _allowNulls; set => _allowNulls = value; }

        private bool _isDistinct;

        /// <summary>
        /// Distinct results.
        /// </summary>
        [EntityMember]
        public bool IsDistinct { get => _isDistinct; set => _isDistinct = value; }

        private Guid? _categoryId;

        /// <summary>
        /// Category ID
        /// </summary>
        [EntityMember]
        public Guid? CategoryId { get => _categoryId; set => _categoryId = value; }

        private string _categoryName;

        /// <summary>
        /// The name of the category.
        /// </summary>
        public string CategoryName { get => _categoryName?.Trim(); set => _categoryName = value; }

        private Guid? _subCategoryId;

        /// <summary>
        /// Sub-Category ID.
        /// </summary>
        [EntityMember]
        public Guid? SubCategoryId { get => _subCategoryId; set => _subCategoryId = value; }

        private string _subCategoryName;

        /// <summary>
        /// The name of the sub-category.
        /// </summary>
        public string SubCategoryName { get => _subCategoryName?.Trim(); set => _subCategoryName = value; }

        private Guid? _tenantId;

        /// <summary>
        /// Tenant ID.
        /// </summary>
        [EntityMember]
        public Guid? TenantId { get => _tenantId; set => _tenantId = value; }

        private string _tenantName;

        /// <summary>
        /// The tenant name.
        /// </summary>
        public string TenantName { get => _tenantName?.Trim(); set => _tenantName = value; }

        private string _description;

        /// <summary>
        /// Description.
        /// </summary>
        [EntityMember]
        public string Description { get => _description?.Trim(); set => _description = value; }

        private string _title;

        /// <summary>
        /// The display name of the report.
        /// </summary>
        [EntityMember]
        public string Title { get => _title?.Trim(); set => _title = value; }

        private DateTime? _lastViewed;

        /// <summary>
        /// When the report was last viewed.
        /// </summary>
        [IgnoreUpdate]
        [EntityMember]
        public DateTime? LastViewed { get => _lastViewed; set => _lastViewed = value; }

        private string _owner;

        /// <summary>
        /// The name of the user that created the report.
        /// </summary>
        [EntityMember][TelteraJsonExportIgnore]
        public string Owner { get => _owner?.Trim(); set => _owner = value; }

        private Guid? _ownerId;

        /// <summary>
        /// ID of the user that created the report.
        /// </summary>
        [EntityMember][TelteraJsonExportIgnore]
        public Guid? OwnerId { get => _ownerId; set => _ownerId = value; }

        private string _headerContent;

        /// <summary>
        /// JSON representation of the report header.
        /// </summary>
        [EntityMember][TelteraJsonIgnore]
        public string HeaderContent { get => _headerContent?.Trim(); set => _headerContent = value; }

        private string _footerContent;

        /// <summary>
        /// JSON representation of the report footer.
        /// </summary>
        [EntityMember][TelteraJsonIgnore]
        public string FooterContent { get => _footerContent?.Trim(); set => _footerContent = value; }

        private string _excludedRelationships;

        /// <summary>
        /// Excluded relationships.
        /// </summary>
        [EntityMember]
        public string ExcludedRelationships { get => _excludedRelationships?.Trim(); set => _excludedRelationships = value; }

        private long _numberOfView;

        /// <summary>
        /// The number of times the report has been run.
        /// </summary>
        [IgnoreUpdate]
        [EntityMember]
        public long NumberOfView { get => _numberOfView; set => _numberOfView = value; }


        private double _renderTime;

        /// <summary>
        /// Sample Time
        /// </summary>
        [EntityMember]
        [IgnoreUpdate]
        public double RenderingTime { get => _renderTime; set => _renderTime = value; }

        /// <summary>
        /// On first read with no stored value, the id of the current user is captured and kept.
        /// Later reads return that id even if the user context changes.
        /// </summary>
        private Guid? _createdById;

        /// <summary>
        /// ID of the user that created the report.
        /// </summary>
        [EntityMember][TelteraJsonExportIgnore][IgnoreUpdate]
        public Guid? CreatedById { get => _createdById ?? (_createdById = UserContext.Current?.CurrentUser?.Id); set => _createdById = value; }

        private Guid? _modifiedById;

        /// <summary>
        /// User ID of the user that last modified the report.
        /// </summary>
        [EntityMember][TelteraJsonExportIgnore]
        public Guid? ModifiedById { get => _modifiedById; set => _modifiedById = value; }

        private bool _snapToGrid;

        /// <summary>
        /// Enable or disable the grid to align cells in the designer.
        /// </summary>
        [EntityMember]
        public bool SnapToGrid { get => _snapToGrid; set => _snapToGrid = value; }

        private string _usingFields;

        /// <summary>
        /// List of ID of fields used in the report (including private fields and all computation fields).
        /// Used for security purpose.
        /// <remarks>This property is depricated in version 2.0.0.0</remarks>
        /// </summary>
        [Obsolete][IgnoreInsert][IgnoreUpdate][EntityMember]
        public string UsingFields
        {
            get
            {
                // The serialized form is built lazily from UsingFieldIds on first read and cached
                // in the field. After that, later changes to UsingFieldIds are not reflected here
                // while the field is non-empty.
                if (string.IsNullOrEmpty(_usingFields))
                {
#pragma warning disable 612
                    // The ids are joined with the full DefaultSerializeSeparator, but the setter
                    // and ExcludedRelationshipIds split on its first character only.
                    if (UsingFieldIds != null) _usingFields = string.Join(AppConstant.DefaultSerializeSeparator, UsingFieldIds);
#pragma warning restore 612
                }

                return _usingFields;
            }
            set
            {
                _usingFields = value;
                // Ids are parsed from the string only when UsingFieldIds is null or empty, so an
                // existing id list wins over an assigned string. Guid.Parse throws on any entry
                // that is not a GUID.
                if (!string.IsNullOrEmpty(_usingFields))
                {
#pragma warning disable 612
                    if (UsingFieldIds == null || !UsingFieldIds.Any()) UsingFieldIds = UsingFields.Split(new[] { AppConstant.DefaultSerializeSeparator[0] }, StringSplitOptions.RemoveEmptyEntries).Select(x => Guid.Parse(x)).ToList();
#pragma warning restore 612
                }
            }
        }

        private List<Guid> _usingFieldIds;

        /// <summary>
        /// List of using fields.
        /// </summary>
        [TelteraJsonIgnore]
        public List<Guid> UsingFieldIds { get => _usingFieldIds; set => _usingFieldIds = value; }


        private string _usingFieldNames;

        /// <summary>
        /// List of using fields name, this field only use for MetaCommand Helper.
        /// </summary>
        [TelteraJsonIgnore]
        [EntityMember]
        public string UsingFieldNames { get => _usingFieldNames; set => _usingFieldNames = value; }

        /// <summary>
        /// To check if the report has any soft-deleted objects.
        /// </summary>
        public bool HasDeletedObjects { get; set; }

        /// <summary>
        /// List of excluded relationship.
        /// </summary>
        [TelteraJsonIgnore]
        public List<Guid> ExcludedRelationshipIds
        {
            // A new list is parsed on every read, so adding to or removing from the returned list
            // is lost. Assign a whole list back to persist a change. A non-GUID entry makes
            // Guid.Parse throw.
            get => string.IsNullOrEmpty(ExcludedRelationships) == true
                ? new List<Guid>()
                : ExcludedRelationships.Split(new[] { AppConstant.DefaultSerializeSeparator[0] }, StringSplitOptions.RemoveEmptyEntries).Select(x => Guid.Parse(x)).ToList();

            set
            {
                // Clearing first means assigning null stores an empty string rather than leaving
                // the old value.
                ExcludedRelationships = string.Empty;
                if (value != null) ExcludedRelationships = string.Join(AppConstant.DefaultSerializeSeparator, value.ToArray());
            }
        }

        /// <summary>
        /// To deserialize the HeaderContent.
        /// </summary>
        [HashCodeMember(IsDynamicType = true, IgnoreProperty = "^items\\[\\d\\]\\.id")]
        public dynamic Header
        {
            // Each read deserializes HeaderContent again and returns a fresh object, so edits to
            // the returned object are lost unless it is assigned back.
            get => HeaderContent == null ? HeaderContent : JsonConvert.DeserializeObject<dynamic>(HeaderContent);
            set
            {
                // Null is ignored, so Header cannot be cleared through this setter. Set
                // HeaderContent directly to clear it.
                if (value == null) return;
                HeaderContent = JsonConvert.SerializeObject(value);
            }
        }

        /// <summary>
        /// To deserialize the FooterContent.
        /// </summary>
        [HashCodeMember(IsDynamicType = true, IgnoreProperty = "^items\\[\\d\\]\\.id")]
        public dynamic Footer
        {
            // Like Header, every read returns a newly deserialized object, and changes must be
            // assigned back.
            get => FooterContent == null ? FooterContent : JsonConvert.DeserializeObject<dynamic>(FooterContent);
            set
            {
                // Null is ignored, so Footer cannot be cleared through this setter. Set
                // FooterContent directly to clear it.
                if (value == null) return;
                FooterContent = JsonConvert.SerializeObject(value);
            }
        }

        public const string TitleDescriptionItem = "Items";
        public const string TitleContainer = "Title";
        public const string DescriptionContainer = "Description";
        public const string TypeKey = "Type";
        public const string ValueKey = "Value";
        public const string HeaderFooterItems = "Items";
        public const string HeaderFooterItemName = "Name";
        public const string HeaderFooterItemId = "Id";
        private string _titleDescriptionContent;

        [EntityMember]
        [TelteraJsonIgnore]
        public string TitleDescriptionContent { get => _titleDescriptionContent?.Trim(); set => _titleDescriptionContent = value; }


        public dynamic TitleDescription
        {
            get => TitleDescriptionContent == null ? TitleDescriptionContent : JsonConvert.DeserializeObject<dynamic>(TitleDescriptionContent);
            set
            {
                if (value == null) return;
                // The raw JSON is stored before Title and Description are pulled out.
                // TitleDescriptionContent therefore keeps the full block even if an item has an
                // unknown Type.
                TitleDescriptionContent = JsonConvert.SerializeObject(value);
                // The value must expose GetValue(string, StringComparison), as a JObject does, and
                // must hold an Items collection. Keys are matched without regard to case.
                var allItems = value.GetValue(TitleDescriptionItem, StringComparison.CurrentCultureIgnoreCase);
                // Items are processed in order, so when several items share a Type, the last one
                // sets Title or Description. Items of other types are skipped.
                foreach (var item in allItems)
                {
                    var itemType = item.GetValue(TypeKey, StringComparison.CurrentCultureIgnoreCase).ToString();
                    if (TitleContainer.Equals(itemType, StringComparison.CurrentCultureIgnoreCase))
                    {
                        // This overwrites Title, so assigning TitleDescription replaces any Title
                        // set earlier.
                        Title = item.GetValue(ValueKey, StringComparison.CurrentCultureIgnoreCase);
                    }
                    else
                    {
                        if (DescriptionContainer.Equals(itemType, StringComparison.CurrentCultureIgnoreCase))
                        {
                            // This overwrites Description in the same way that Title is
                            // overwritten above.
                            Description = item.GetValue(ValueKey, StringComparison.CurrentCultureIgnoreCase);
                        }
                    }
                }
            }
        }

        private string _exportFormatSettingData;

        [EntityMember]
        [TelteraJsonIgnore]
        public string ExportFormatSettingData { get => _exportFormatSettingData?.Trim(); set => _exportFormatSettingData = value; }

        /// <summary>
        /// To cater when latest report content is loaded from metadata.
        /// We do not store id as string because this information should not be serialized in Json.
        /// </summary>
        private Guid? _sourceId;

        /// <summary>
        /// Refers to  original report id. This is only used as runtime usage.
        /// This info is useful when we apply parameter on report we need to reference to original report ID.
        /// Apply parameter will use a cloned report ID.
        /// </summary>
        [EntityMember]
        [IgnoreUpdate]
        public Guid? SourceId { get => _sourceId; set => _sourceId = value; }

        /// <summary>
        /// To save all params information of the current report (use to load to UI).
        /// </summary>
        private string _params;

        [EntityMember]
        [TelteraJsonIgnore]
        public string Params { get => _params; set => _params = value; }

        private string _relationships;

        /// <summary>
        /// Saving relationship id devided by ",".
        /// </summary>
        [EntityMember]
        [TelteraJsonIgnore]
        public string Relationships { get => _relationships; set => _relationships = value; }

        /// <summary>
        /// Checked already have one refer to a folder. Please reserve for product team.
        /// And if refer to a report will be use to calculate Indeterminate of UI.
        /// </summary>
        public bool Checked { get => _checked; set => _checked = value; }

        /// <summary>
        /// This boolean member define dashboard item is copy or not.
        /// </summary>
        public bool CopyDashboard { get => _copyDashboard; set => _copyDashboard = value; }

        [HashCodeEntity]
        public ExportFormatSetting ExportFormatSetting
        {
            // Every read returns a new deserialized instance, so settings changed on it must be
            // assigned back to be stored.
            get => ExportFormatSettingData == null ? null : JsonConvert.DeserializeObject<ExportFormatSetting>(ExportFormatSettingData);
            set
            {
                // Null is ignored, which leaves the previous ExportFormatSettingData in place.
                if (value == null)
                    return;

                ExportFormatSettingData = JsonConvert.SerializeObject(value);
            }
        }

        #region Report Permission

        // Permissions of current user with this report
        private bool _deletable;
        private bool _editable;
        private bool _movable;
        private bool _copyable;

        // Permission of report only, equal to max permission of its folder & report
        private int _accessPriority;
        private bool _active;
        public bool Deletable { get => _deletable; set => _deletable = value; }
        public bool Editable { get => _editable; set => _editable = value; }
        public bool Movable { get => _movable; set => _movable = value; }
        public bool Copyable { get => _copyable; set => _copyable = value; }
        public int AccessPriority { get => _accessPriority; set => _accessPriority = value; }
        public bool Active { get => _active; set => _active = value; }

        #endregion

        /// <summary>
        /// The hash covers the report name plus every data source not marked deleted. Sources are
        /// sorted by QuerySourceId first, so reordering ReportDataSource does not change the
        /// result. For example, two live sources with codes "a" and "b" give MD5 of "&lt;name
        /// hash&gt;.a,b", and a third deleted source adds nothing.
        /// </summary>
        public string ComputeCode()
        {
            List<string> codeList = new List<string>();
            // Each data source contributes its own ComputeCode, so a change in any live source
            // changes this report's code.
            foreach (var selectedField in ReportDataSource.Where(x => x.Deleted == false).OrderBy(x => x.QuerySourceId))
            {
                codeList.Add(selectedField.ComputeCode());
            }

            return FieldUtil.GetMd5Hash(string.Format("{0}.{1}", GetComputeName(), string.Join(",", codeList)), "");
        }

        /// <summary>
        /// The name is hashed on its own and then embedded in ComputeCode. Renaming a report
        /// changes its code even when its data sources are identical. A null Name goes to
        /// GetMd5Hash unchanged.
        /// </summary>
        public string GetComputeName()
        {
            return FieldUtil.GetMd5Hash(Name, "");
        }

        private string _fullpath;
        private bool _checked;
        private bool _copyDashboard;

        public string FullPath { get => _fullpath; set => _fullpath = value; }
        public Dictionary<string, object> ComputeNameSettings { get; set; }

        /// <summary>
        /// A report is always a leaf in the hierarchy, whatever the argument.
        /// </summary>
        public bool IsLeaf(bool changeLeafToContainer)
        {
            return true;
        }

        /// <summary>
        /// Different to NumberOfView refer to number of childs. Used to display in UI.
        /// </summary>
        private int _numOfChilds;

        [TelteraJsonIgnore]
        public int NumOfChilds { get => _numOfChilds; set => _numOfChilds = value; }
        private int _numOfCheckedChilds;

        [TelteraJsonIgnore]
        public int NumOfCheckedChilds
        {
            get => _numOfCheckedChilds;
            set => _numOfCheckedChilds = value;
        }

        /// <summary>
        /// Folder attribute for display UI.
        /// </summary>
        [TelteraJsonIgnore]
        public bool Indeterminate => NumOfCheckedChilds != NumOfChilds;

        private bool _isGlobal;

        /// <summary>
        /// The Is_Global in database.
        /// </summary>
        [EntityMember]
        public bool IsGlobal { get => _isGlobal; set => _isGlobal = value; }

        /// <summary>
        /// Printing attribute.
        /// </summary>
        public bool IsCheck
        {
            // This mirrors Checked and has no setter of its own.
            get => Checked;
        }

        public void AddChilds(List<IHierarchyComparable> child)
        {
        }

        /// <summary>
        /// Visiting is not supported for reports, so any visitor that walks down to a report throws
        /// here.
        /// </summary>
        public void Accept(HierarchyVisitor hierarchyVisitor)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// A leaf has no children, and callers must handle the null return.
        /// </summary>
        public List<IHierarchyComparable> GetChilds()
        {
            return null;
        }

        public string GetName()
        {
            return string.Empty;
        }

        public void SetStatus(int status)
        {
        }

        public void InitPath(string parentPath)
        {
        }

        public void AddContainerNode(IHierarchyComparable child)
        {
        }

        public void AddLeafNode(IHierarchyComparable child)
        {
        }

        /// <summary>
        /// The hierarchy identifies a report by its entity Id.
        /// </summary>
        public Guid GetId()
        {
            return Id;
        }

        public void SkipItems(int skipItems)
        {
        }
    
        /// <summary>
        /// The category the report hangs under in a report tree (GetReportListById).
        /// </summary>
        public Guid? ParentId { get; set; }
        public bool Deleted => State == Constants.EntityState.Deleted;

        /// <summary>
        /// The audit trail as JSON text; no column holds it, so it is null on rows read back.
        /// </summary>
        public string AuditData { get; set; }

        public AuditTrail AuditTrail { get; set; }

        /// <summary>
        /// The ability as JSON text; no column holds it, so it is null on rows read back.
        /// </summary>
        public string AbilityData { get; set; }

        public Ability Ability { get; set; }

        /// <summary>
        /// The category the report hangs under in a report tree (GetReportListById).
        /// </summary>
        public Category Category { get; set; }
    
        /// <summary>Key shared by a report and its copy in another tenant (nothing in the code sets it yet).</summary>
        public Guid TemporaryId { get; set; }
        public Constants.ReportStatus Status { get; set; } = Constants.ReportStatus.Published;
    }
}
