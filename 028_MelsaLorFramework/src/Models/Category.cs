/*
 * Category is a tree node holding sub-categories, reports and dashboards, and it is the category
 * side of the hierarchy comparison. GetChilds flattens the three child lists into one list.
 * ShallowCopy makes a childless clone, which AddLeafNode and AddContainerNode can fill again by
 * child type. ComputeCode walks the tree and hashes names with child codes, so two trees with the
 * same names and leaves give the same code whatever order their siblings are in. Checked,
 * NumOfChilds and NumOfCheckedChilds feed the tri-state Indeterminate flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.HierachyComparer;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Framework.Models
{
    [Entity("TelteraReportCategory")]
    public class Category : Entity, IHierarchyComparable
    {
        public bool Deleted { get; set; }

        private string _name;
        [EntityMember]
        public CategoryType Type { get; set; }
        [EntityMember]
        public Guid? ParentId { get; set; }
        [EntityMember]
        public Guid? TenantId { get; set; }
        [EntityMember]
        public bool IsGlobal { get; set; }

        // A category that imports may not place objects in.
        public bool IsImportLocked { get; set; }
        [EntityMember]
        [TelteraJsonIgnore]
        [TelteraJsonExportIgnore]
        [IgnoreUpdate]
        public Guid? CreatedById
        {
            // The creator is read lazily from the current user on first access and then cached, so
            // a later change of user does not change it. With no user context the value stays
            // null, and the next read tries again.
            get { return _createById ?? (_createById = UserContext.Current?.CurrentUser?.Id); }
            set { _createById = value; }
        }
        public bool CanDelete { get; set; }
        public bool Editable { get; set; }
        public bool Savable { get; set; }
        public List<Category> SubCategories { get; set; }
        public bool Checked { get; set; }

        public List<Report> Reports { get; set; }
        
        public List<DBStructure.Dashboard> Dashboards { get; set; }

        public int NumOfChilds { get; set; }

        public int NumOfCheckedChilds { get; set; }

        /// <summary>
        /// Indeterminate is true only for a partial selection: 2 of 5 checked gives true, while 0
        /// of 5 or 5 of 5 gives false.
        /// </summary>
        public bool Indeterminate { get {return (NumOfCheckedChilds > 0 && NumOfCheckedChilds < NumOfChilds) ? true : false; } }

        [TelteraJsonIgnore]
        public CategoryStatus Status
        {
            get
            {
                // A non-empty Id outranks the name. With an empty Id and a Name of "  ", the
                // trimmed name is empty, so the status is Empty.
                if (Id != Guid.Empty) return CategoryStatus.Exist;
                if (!string.IsNullOrEmpty(Name)) return CategoryStatus.New;
                return CategoryStatus.Empty;
            }
        }

        [EntityMember]
        public string Name
        {
            // The raw value is kept and only trimmed on read, so a null name stays null.
            get { return _name == null ? null : _name.Trim(); }
            set { _name = value; }
        }

        public Category()
        {
            // Dashboards is not created here and stays null until it is assigned; the methods
            // below check it for null before use.
            SubCategories = new List<Category>();
            Reports = new List<Report>();
        }

        public string ComputeCode<T>(
            Func<Category, bool> isCategory, Func<Category, List<T>> dashboardReportSelector
        ) where T: IComputeCode
        {
            var bagOfHash = new List<string>();
            // isCategory picks the branch. Container nodes hash their sub-categories ordered by
            // Name, so sibling order does not affect the result. Other nodes hash whatever
            // dashboardReportSelector returns for them.
            if (isCategory(this))
            {
                foreach (var item in SubCategories.OrderBy(x => x.Name))
                {
                    bagOfHash.Add(item.ComputeCode(isCategory, dashboardReportSelector));
                }
            }
            else
            {
                foreach (var item in dashboardReportSelector(this))
                {
                    bagOfHash.Add(item.ComputeCode());
                }
            }

            // For a name hash H and child codes A and B, the result is the MD5 hash of the text
            // H+A+B. With no children, it is the hash of H alone.
            return FieldUtil.GetMd5Hash(string.Format("{0}{1}", GetComputeName(), string.Join(Constant.EmptyString, bagOfHash)));
        }

        public string GetComputeName()
        {
            return FieldUtil.GetMd5Hash(Name);
        }

        public string FullPath { get; set; }
        public Dictionary<string, object> ComputeNameSettings { get; set; }

        /// <summary>
        /// The result is true only when the flag is set and there are no sub-categories. With the
        /// flag false, every category counts as a non-leaf.
        /// </summary>
        public bool IsLeaf(bool changeLeafToContainer)
        {
            if (changeLeafToContainer)
            {
                if (SubCategories == null || SubCategories.Count == 0)
                {
                    return true;
                }
            }
            return false;
        }

        public bool IsCheck { get { return Checked; } }

        public void AddChilds(List<IHierarchyComparable> childs)
        {
            // Cast throws InvalidCastException if any element is not a Category.
            SubCategories.AddRange(childs.Cast<Category>());
        }

        /// <summary>
        /// The same count is skipped in each list on its own. Skipping 3 from 5 sub-categories and
        /// 2 reports leaves 2 sub-categories and no reports. Null or empty lists are left as they
        /// are.
        /// </summary>
        public void SkipItems(int skipItems)
        {
            if (SubCategories != null)
            {
                if (SubCategories.Any())
                {
                    SubCategories = SubCategories.Skip(skipItems).ToList();
                }
            }
            if (Reports != null)
            {
                if (Reports.Any())
                {
                    Reports = Reports.Skip(skipItems).ToList();
                }
            }
            if (Dashboards != null)
            {
                if (Dashboards.Any())
                {
                    Dashboards = Dashboards.Skip(skipItems).ToList();
                }
            }
        }

        public void Accept(HierarchyVisitor hierarchyVisitor)
        {
        }

        public List<IHierarchyComparable> GetChilds()
        {
            // A new list is built on every call, in this order: sub-categories, then reports, then
            // dashboards.
            var childs = new List<IHierarchyComparable>();
            if (SubCategories != null)
            {
                if (SubCategories.Any())
                {
                    childs.AddRange(SubCategories.Select<Category, IHierarchyComparable>(x => x).ToList());
                }
            }
            if (Reports != null)
            {
                if (Reports.Any())
                {
                    childs.AddRange(Reports.Select<Report, IHierarchyComparable>(x => x).ToList());
                }
            }
            if (Dashboards != null)
            {
                if (Dashboards.Any())
                {
                    childs.AddRange(Dashboards.Select<DBStructure.Dashboard, IHierarchyComparable>(x => x).ToList());
                }
            }
            return childs;
        }

        public string GetName()
        {
            return String.Empty;
        }

        public void SetStatus(int status)
        {
        }

        public string ComputeCode()
        {
            return String.Empty;
        }

        public void InitPath(string parentPath)
        {
        }

        public void AddLeafNode(IHierarchyComparable child)
        {
            // A Report is added only if Reports is not null; otherwise it fails the later type
            // checks and is dropped. A child of any other type is ignored.
            if (child as Report != null && Reports != null)
            {
                Reports.Add(child as Report);
            }
            else if (child as DBStructure.Dashboard != null && Dashboards != null)
            {
                Dashboards.Add(child as DBStructure.Dashboard);
            }
            else if (child as Category != null)
            {
                SubCategories.Add(child as Category);
            }
        }

        public void AddContainerNode(IHierarchyComparable child)
        {
            SubCategories.Add(child as Category);
        }

        public IHierarchyComparable ShallowCopy()
        {
            // MemberwiseClone copies the scalar members, including the cached creator id. The
            // three lists are then replaced by new empty ones, so the copy shares no children with
            // the original.
            var copy = MemberwiseClone() as Category;
            copy.Reports = new List<Report>();
            copy.SubCategories = new List<Category>();
            copy.Dashboards = new List<DBStructure.Dashboard>();
            return copy;
        }

        public Guid GetId()
        {
            return Id;
        }

        #region private properties

        private Guid? _createById;
        

        #endregion
        public string Key { get; set; }
        /// <summary>
        /// Visible starts true, so a new category is shown unless it is hidden explicitly.
        /// </summary>
        public bool Visible { get; set; } = true;
        public bool IsSystemCategory { get; set; }
        public Guid? WorkspaceId { get; set; }
        public int Disabled { get; set; }
        public int TotalItems { get; set; }
    }
}
