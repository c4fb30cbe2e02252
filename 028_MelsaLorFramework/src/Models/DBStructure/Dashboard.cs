/*
 * Defines a dashboard record, along with how it computes a change-detection code. String
 * properties keep whatever was assigned and trim only when read. ComputeCode builds a hash from
 * the dashboard's Name hash followed by the code of each non-deleted DashboardPart, taken in Title
 * order. Each part's code in turn covers its report data sources. The IHierarchyComparable members
 * give a dashboard no children, no display name and no path handling, so a hierarchy comparison
 * sees it as a fixed, empty container.
 */
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.HierachyComparer;
using MelsaLor.Framework.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Framework.Models.DBStructure
{
    [Entity("TelteraDashboard")]
    public class Dashboard : Entity, IComputeCode, IHierarchyComparable
    {
        /// <summary>
        /// Backing fields store values exactly as assigned. The string properties trim on each
        /// read, so the stored and returned text can differ by surrounding whitespace.
        /// </summary>
        private string name;
        private string description;
        private Guid? categoryId;
        private string categoryName;
        private Guid? subCategoryId;
        private string subCategoryName;
        private Guid? tenantId;
        private string imageUrl;
        private bool stretchImage;
        private string backgroundColor;
        private bool showFilterDescription;
        private DateTime? lastViewed;
        private string owner;
        private Guid? ownerId;
        private Guid? createdById;
        private Guid? modifiedById;
        private bool isChecked;
        private long numberOfView;
        private double renderingTime;
        private Guid? sourceId;
        private bool isGlobal;
        private bool isDeletable;
        private bool isEditable;
        private bool isMovable;
        private bool isCopyable;
        private int accessPriority;
        private List<DashboardPart> dashboardParts;
        private int numOfChilds;
        private int numOfCheckedChilds;
        private string fullPath;
        private Dictionary<string, object> computeNameSettings;

        /// <summary>
        /// DashboardParts starts as an empty list so that ComputeCode can enumerate a new
        /// dashboard. Assigning null later makes ComputeCode throw.
        /// </summary>
        public Dashboard()
            : base()
        {
            DashboardParts = new List<DashboardPart>();
        }

        [EntityMember]
        public string Name
        {
            // Trimming here also feeds GetComputeName, so " Sales " and "Sales" hash alike.
            get { return name == null ? null : name.Trim(); }
            set { name = value; }
        }

        [EntityMember]
        public string Description
        {
            get { return description == null ? null : description.Trim(); }
            set { description = value; }
        }

        [EntityMember]
        public Guid? CategoryId
        {
            get { return categoryId; }
            set { categoryId = value; }
        }

        public string CategoryName
        {
            get { return categoryName == null ? null : categoryName.Trim(); }
            set { categoryName = value; }
        }

        [EntityMember]
        public Guid? SubCategoryId
        {
            get { return subCategoryId; }
            set { subCategoryId = value; }
        }

        public string SubCategoryName
        {
            get { return subCategoryName == null ? null : subCategoryName.Trim(); }
            set { subCategoryName = value; }
        }

        [EntityMember]
        public Guid? TenantId
        {
            get { return tenantId; }
            set { tenantId = value; }
        }

        [EntityMember]
        public string ImageUrl
        {
            get { return imageUrl == null ? null : imageUrl.Trim(); }
            set { imageUrl = value; }
        }

        [EntityMember]
        public bool StretchImage
        {
            get { return stretchImage; }
            set { stretchImage = value; }
        }

        [EntityMember]
        public string BackgroundColor
        {
            get { return backgroundColor?.Trim(); }
            set { backgroundColor = value; }
        }

        [EntityMember]
        public bool ShowFilterDescription
        {
            get { return showFilterDescription; }
            set { showFilterDescription = value; }
        }

        [EntityMember]
        [IgnoreUpdate]
        public DateTime? LastViewed
        {
            get { return lastViewed; }
            set { lastViewed = value; }
        }

        [EntityMember]
        [TelteraJsonExportIgnore]
        public string Owner
        {
            get { return owner == null ? null : owner.Trim(); }
            set { owner = value; }
        }

        [TelteraJsonExportIgnore]
        [EntityMember]
        public Guid? OwnerId
        {
            get { return ownerId; }
            set { ownerId = value; }
        }

        [TelteraJsonExportIgnore]
        [EntityMember]
        [IgnoreUpdate]
        public Guid? CreatedById
        {
            get { return createdById; }
            set { createdById = value; }
        }

        [TelteraJsonExportIgnore]
        [EntityMember]
        public Guid? ModifiedById
        {
            get { return modifiedById; }
            set { modifiedById = value; }
        }

        /// <summary>
        /// Checked backs the read-only IsCheck below and is otherwise a plain flag.
        /// </summary>
        public bool Checked
        {
            get { return isChecked; }
            set { isChecked = value; }
        }

        [IgnoreUpdate]
        [EntityMember]
        public long NumberOfView
        {
            get { return numberOfView; }
            set { numberOfView = value; }
        }

        [IgnoreUpdate]
        [EntityMember]
        public double RenderingTime
        {
            get { return renderingTime; }
            set { renderingTime = value; }
        }

        [IgnoreUpdate]
        [EntityMember]
        public Guid? SourceId
        {
            get { return sourceId; }
            set { sourceId = value; }
        }

        [EntityMember]
        public bool IsGlobal
        {
            get { return isGlobal; }
            set { isGlobal = value; }
        }

        public bool Deletable
        {
            get { return isDeletable; }
            set { isDeletable = value; }
        }

        public bool Editable
        {
            get { return isEditable; }
            set { isEditable = value; }
        }

        public bool Movable
        {
            get { return isMovable; }
            set { isMovable = value; }
        }

        public bool Copyable
        {
            get { return isCopyable; }
            set { isCopyable = value; }
        }

        public int AccessPriority
        {
            get { return accessPriority; }
            set { accessPriority = value; }
        }

        public List<DashboardPart> DashboardParts
        {
            get { return dashboardParts; }
            set { dashboardParts = value; }
        }

        [TelteraJsonIgnore]
        public int NumOfChilds
        {
            get { return numOfChilds; }
            set { numOfChilds = value; }
        }

        [TelteraJsonIgnore]
        public int NumOfCheckedChilds
        {
            get { return numOfCheckedChilds; }
            set { numOfCheckedChilds = value; }
        }

        /// <summary>
        /// Indeterminate is constant: a dashboard never reports a partly-checked state, whatever
        /// NumOfChilds and NumOfCheckedChilds hold.
        /// </summary>
        public bool Indeterminate
        {
            get { return false; }
        }

        public string FullPath
        {
            get
            {
                return fullPath;
            }

            set
            {
                fullPath = value;
            }
        }

        public Dictionary<string, object> ComputeNameSettings
        {
            get
            {
                return computeNameSettings;
            }

            set
            {
                computeNameSettings = value;
            }
        }

        /// <summary>
        /// IsCheck is a read-only alias of Checked, so setting Checked is the only way to change
        /// it.
        /// </summary>
        public bool IsCheck
        {
            get
            {
                return Checked;
            }
        }

        /// <summary>
        /// The result depends on Name and on the parts' own codes, and not on the order of the
        /// DashboardParts list. For example, parts titled "Sales", "Costs" and a deleted "Archive"
        /// contribute only the codes of Costs then Sales.
        /// </summary>
        public string ComputeCode()
        {
            var computeCodes = new List<string>();
            // Deleted parts are skipped so that a part marked for removal stops affecting the
            // code. OrderBy uses the default string comparer on the trimmed Title, which places
            // null titles first. Two parts with equal titles keep their list order, because
            // OrderBy is stable.
            foreach (var part in DashboardParts.Where(x => !x.Deleted).OrderBy(x => x.Title))
            {
                computeCodes.Add(part.ComputeCode());
            }

            // The name hash comes first and the part codes follow with no separator, then the
            // whole string is hashed again. With no live parts, the input is the name hash alone.
            return FieldUtil.GetMd5Hash(string.Format("{0}{1}", GetComputeName(), string.Join("", computeCodes)), string.Empty);
        }

        /// <summary>
        /// Only Name is hashed, so any two dashboards with the same trimmed name share this value
        /// regardless of their parts.
        /// </summary>
        public string GetComputeName()
        {
            return FieldUtil.GetMd5Hash(Name, string.Empty);
        }

        /// <summary>
        /// Visiting a dashboard is refused by throwing NotSupportedException, so a HierarchyVisitor
        /// cannot be run over one.
        /// </summary>
        public void Accept(HierarchyVisitor hierarchyVisitor)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// A new empty list is returned on each call. Together with IsLeaf returning false, this
        /// makes a dashboard an empty container node.
        /// </summary>
        public List<IHierarchyComparable> GetChilds()
        {
            return new List<IHierarchyComparable>();
        }

        /// <summary>
        /// This method and the following void IHierarchyComparable members do nothing, so skip
        /// counts, added nodes, status and parent paths are discarded. FullPath is set only through
        /// its property.
        /// </summary>
        public void SkipItems(int skipItems)
        {
        }

        public void AddLeafNode(IHierarchyComparable child)
        {
        }

        public void AddContainerNode(IHierarchyComparable node)
        {
        }

        /// <summary>
        /// GetName returns an empty string rather than Name, so any name-based matching in a
        /// hierarchy sees every dashboard as unnamed.
        /// </summary>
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

        /// <summary>
        /// GetId returns the Id inherited from Entity.
        /// </summary>
        public Guid GetId()
        {
            return Id;
        }

        /// <summary>
        /// IsLeaf returns false for either argument value.
        /// </summary>
        public bool IsLeaf(bool changeLeafToContainer)
        {
            return false;
        }

        public void AddChilds(List<IHierarchyComparable> childs)
        {
        }
        /// <summary>
        /// Version has no backing field and defaults to null.
        /// </summary>
        public int? Version { get; set; }
    
        /// <summary>
        /// New dashboards start as Published unless a caller sets another status.
        /// </summary>
        public Constants.DashboardStatus Status { get; set; } = Constants.DashboardStatus.Published;
    }
}
