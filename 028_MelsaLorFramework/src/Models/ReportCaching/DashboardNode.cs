/*
 * A dashboard leaf in the category tree. IsLeaf is always true, and both add methods discard their
 * argument, so children can never be attached under a dashboard. Dashboards enter the tree only
 * through CategoryNode.AddLeafNode. Id, FullPath, the two counters and ComputeNameSettings are
 * plain stored values that callers set and read.
 */
using MelsaLor.Framework.Models.HierachyComparer;
using MelsaLor.Framework.Utility;
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.ReportCaching
{
    /// <summary>
    /// Unlike ReportNode, this type keeps no backing state for Indeterminate or IsCheck, and both
    /// properties have no setter.
    /// </summary>
    public class DashboardNode : IHierarchyComparable
    {
        private Dictionary<string, object> _computeNameSettings;
        private string _fullPath;
        private Guid _id;
        private int _numOfCheckedChilds;
        private int _numOfChilds;

        /// <summary>
        /// Leaves Id as Guid.Empty, the counters at zero, and FullPath and ComputeNameSettings null
        /// until a caller sets them.
        /// </summary>
        public DashboardNode()
        {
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

        public bool Indeterminate
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public bool IsCheck
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Stored as given; nothing in this type counts children, since a dashboard holds none.
        /// </summary>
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

        public void Accept(HierarchyVisitor hierarchyVisitor)
        {
            throw new NotImplementedException();
        }

        public void AddChilds(List<IHierarchyComparable> childs)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Intentionally has no effect, so a call meant to nest a node under a dashboard does
        /// nothing and raises no error.
        /// </summary>
        public void AddContainerNode(IHierarchyComparable node)
        {
        }

        public void AddLeafNode(IHierarchyComparable node)
        {
        }

        public string ComputeCode()
        {
            throw new NotImplementedException();
        }

        public List<IHierarchyComparable> GetChilds()
        {
            throw new NotImplementedException();
        }

        public string GetComputeName()
        {
            throw new NotImplementedException();
        }

        public Guid GetId()
        {
            throw new NotImplementedException();
        }

        public string GetName()
        {
            throw new NotImplementedException();
        }

        public void InitPath(string parentPath)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns true whatever the flag says.
        /// </summary>
        public bool IsLeaf(bool changeLeafToContainer)
        {
            return true;
        }

        public void SetStatus(int status)
        {
            throw new NotImplementedException();
        }

        public void SkipItems(int skipItems)
        {
            throw new NotImplementedException();
        }
    }
}
