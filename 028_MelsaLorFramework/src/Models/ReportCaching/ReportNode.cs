/*
 * A report leaf in the category tree. IsLeaf is always true, and both add methods ignore their
 * argument, so nothing is ever nested under a report. GetChilds returns null rather than an empty
 * list. Unlike DashboardNode, IsCheck and Indeterminate are settable, and GetId returns the stored
 * Id.
 */
using MelsaLor.Framework.Models.HierachyComparer;
using MelsaLor.Framework.Utility;
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.ReportCaching
{
    public class ReportNode : IHierarchyComparable
    {
        private Dictionary<string, object> _computeNameSettings;
        private string _fullPath;
        private Guid _id;
        private bool _indeterminate;
        private bool _isCheck;
        private int _numOfCheckedChilds;
        private int _numOfChilds;

        /// <summary>
        /// Leaves Id as Guid.Empty, both flags false, the counters at zero, and FullPath and
        /// ComputeNameSettings null.
        /// </summary>
        public ReportNode()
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

        /// <summary>
        /// Nothing in this type derives Indeterminate or IsCheck from children; both hold whatever
        /// a caller last assigned.
        /// </summary>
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
        /// Plain stored counter; a report has no children of its own, so any value here comes from
        /// outside.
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
        /// Both add methods discard the node, so nesting under a report has no effect and raises no
        /// error.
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

        /// <summary>
        /// Returns null, whereas CategoryNode always returns a list, so code that walks children
        /// must check for null before iterating.
        /// </summary>
        public List<IHierarchyComparable> GetChilds()
        {
            return null;
        }

        public string GetComputeName()
        {
            throw new NotImplementedException();
        }

        public Guid GetId()
        {
            return Id;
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
