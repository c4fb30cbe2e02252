/*
 * A category in a tree of categories, reports and dashboards, implementing IHierarchyComparable so
 * it can be handled alongside ReportNode and DashboardNode. The constructor starts all three child
 * lists empty, and the add methods append to them. GetChilds exposes only one kind of child at a
 * time, picked in the order sub-categories, reports, dashboards. SkipItems trims the front of each
 * list. ShallowCopy yields a childless twin that keeps this node's scalar state, so a caller can
 * rebuild a filtered tree from it.
 */
using MelsaLor.Framework.Models.HierachyComparer;
using MelsaLor.Framework.Models.ReportCaching;
using MelsaLor.Framework.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Framework.Models.ReportCaching
{
    public class CategoryNode : IHierarchyComparable
    {
        private Guid _id;
        private List<CategoryNode> _subCategories;
        private List<ReportNode> _reports;
        private List<DashboardNode> _dashboards;
        private int _numOfChilds;
        private int _numOfCheckedChilds;
        private bool _indeterminate;
        private string _fullPath;
        /// <summary>
        /// Shared by reference between a node and any copy made by ShallowCopy, because
        /// MemberwiseClone does not duplicate the dictionary.
        /// </summary>
        private Dictionary<string, object> _computeNameSettings;
        private bool _isCheck;

        /// <summary>
        /// Lists start empty so AddLeafNode, AddContainerNode and AddChilds can append without null
        /// checks; the setters can still assign null, which GetChilds and SkipItems test for.
        /// </summary>
        public CategoryNode()
        {
            SubCategories = new List<CategoryNode>();
            Reports = new List<ReportNode>();
            Dashboards = new List<DashboardNode>();
        }

        public Guid Id
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
            }
        }

        public List<CategoryNode> SubCategories
        {
            get
            {
                return _subCategories;
            }

            set
            {
                _subCategories = value;
            }
        }

        public List<ReportNode> Reports
        {
            get
            {
                return _reports;
            }

            set
            {
                _reports = value;
            }
        }

        public List<DashboardNode> Dashboards
        {
            get
            {
                return _dashboards;
            }

            set
            {
                _dashboards = value;
            }
        }

        public int NumOfChilds
        {
            get
            {
                return _numOfChilds;
            }

            set
            {
                _numOfChilds = value;
            }
        }

        public int NumOfCheckedChilds
        {
            get
            {
                return _numOfCheckedChilds;
            }

            set
            {
                _numOfCheckedChilds = value;
            }
        }

        public bool Indeterminate
        {
            get
            {
                return _indeterminate;
            }

            set
            {
                _indeterminate = value;
            }
        }

        public string FullPath
        {
            get
            {
                return _fullPath;
            }

            set
            {
                _fullPath = value;
            }
        }

        public Dictionary<string, object> ComputeNameSettings
        {
            get
            {
                return _computeNameSettings;
            }

            set
            {
                _computeNameSettings = value;
            }
        }

        public bool IsCheck

        {
            get
            {
                return _isCheck;
            }

            set
            {
                _isCheck = value;
            }
        }

        /// <summary>
        /// Returns a new list holding only one kind of child: sub-categories if there are any, else
        /// reports, else dashboards. For example, 2 sub-categories and 3 reports give just the 2
        /// sub-categories. The result is empty, never null, when all three lists are null or empty.
        /// </summary>
        public List<IHierarchyComparable> GetChilds()
        {
            List<IHierarchyComparable> result = new List<IHierarchyComparable>();
            if (SubCategories != null && SubCategories.Any())
            {

                result.AddRange(SubCategories.Select(x => x));
            }
            else if (Reports != null && Reports.Any())
            {

                result.AddRange(Reports.Select(x => x));
            }
            else if (Dashboards != null && Dashboards.Any())
            {

                result.AddRange(Dashboards.Select(x => x));
            }
            return result;
        }

        /// <summary>
        /// Picks the target list from the node's runtime type; a node of any other type, or null,
        /// is ignored without error. A CategoryNode passed here goes to SubCategories, just as with
        /// AddContainerNode.
        /// </summary>
        public void AddLeafNode(IHierarchyComparable node)
        {
            if ((node as ReportNode) != null)
            {
                Reports.Add((node as ReportNode));
                return;
            }
            else if ((node as DashboardNode) != null)
            {
                Dashboards.Add((node as DashboardNode));
                return;
            }
            else if ((node as CategoryNode) != null)
            {
                SubCategories.Add((node as CategoryNode));
            }
        }

        /// <summary>
        /// The as cast yields null for anything that is not a CategoryNode, and that null is what
        /// reaches SubCategories.
        /// </summary>
        public void AddContainerNode(IHierarchyComparable node)
        {
            SubCategories.Add((node as CategoryNode));
        }

        /// <summary>
        /// The flag is ignored; a category always reports itself as a non-leaf, while ReportNode
        /// and DashboardNode return true.
        /// </summary>
        public bool IsLeaf(bool changeLeafToContainer)
        {
            return false;
        }

        public void Accept(HierarchyVisitor hierarchyVisitor)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Drops the first skipItems entries from each non-empty list independently. For example,
        /// skipItems 2 with 3 sub-categories and 5 reports leaves 1 and 3. A count at or above a
        /// list's length empties it, and zero or a negative count keeps everything. Each list is
        /// replaced by a new one, so references to the old lists keep their items.
        /// </summary>
        public void SkipItems(int skipItems)
        {
            if (SubCategories != null && SubCategories.Any())
            {
                SubCategories = SubCategories.Skip(skipItems).ToList();
            }
            if (Reports != null && Reports.Any())
            {
                Reports = Reports.Skip(skipItems).ToList();
            }
            if (Dashboards != null && Dashboards.Any())
            {
                Dashboards = Dashboards.Skip(skipItems).ToList();
            }
        }

        public string GetName()
        {
            throw new NotImplementedException();
        }

        public void SetStatus(int status)
        {
            throw new NotImplementedException();
        }

        public string GetComputeName()
        {
            throw new NotImplementedException();
        }

        public string ComputeCode()
        {
            throw new NotImplementedException();
        }

        public void InitPath(string parentPath)
        {
            throw new NotImplementedException();
        }

        public Guid GetId()
        {
            return Id;
        }

        /// <summary>
        /// MemberwiseClone copies Id, the counters, the flags, FullPath and the ComputeNameSettings
        /// reference. The three child lists are then swapped for new empty ones, so adding children
        /// to the copy leaves the original's children untouched.
        /// </summary>
        public IHierarchyComparable ShallowCopy()
        {
            CategoryNode resultNode = (CategoryNode)MemberwiseClone();
            resultNode.Reports = new List<ReportNode>();
            resultNode.SubCategories = new List<CategoryNode>();
            resultNode.Dashboards = new List<DashboardNode>();
            return resultNode;
        }

        /// <summary>
        /// Every element must be a CategoryNode; Cast throws InvalidCastException on a report or
        /// dashboard.
        /// </summary>
        public void AddChilds(List<IHierarchyComparable> childs)
        {
            SubCategories.AddRange(childs.Cast<CategoryNode>());
        }
    }
}
