/*
 * Base for nodes of a tree that is compared by content. Each node derives an MD5 code from its
 * lowercased name and its children's codes taken in name order, so subtrees with the same names
 * and structure give the same code. InitPath and the ComputeNameSettings setter push state down
 * through GetChilds. Accept visits the children before the node itself. Subclasses supply the
 * children, name, id, check state and paging.
 */
using System.Collections.Generic;
using System.Linq;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Utility;
using MelsaLor.Resource;
using Newtonsoft.Json;
using System.Web.Script.Serialization;


namespace MelsaLor.Framework.Models.HierachyComparer
{
    public abstract class HierarchyItem : IHierarchyComparable
    {
        protected HierarchyItem()
        {

        }

        public string FullPath { get; set; }

        [TelteraJsonIgnore]
        [ScriptIgnore]
        public Dictionary<string, object> ComputeNameSettings
        {
            get
            {
                return ComputeNameSettingsField;
            }
            set
            {
                ComputeNameSettingsField = value;

                // Each current child gets the same dictionary instance, and its own setter passes
                // it further down the tree.
                foreach (var child in GetChilds())
                {
                    child.ComputeNameSettings = value;
                }
            }
        }

        private Dictionary<string, object> ComputeNameSettingsField { get; set; }

        public bool Indeterminate
        {
            get
            {
                // Partly checked is true only when some but not all children are checked: 2 of 5
                // gives true, while 0 of 5 or 5 of 5 gives false.
                return NumOfCheckedChilds > 0 && NumOfCheckedChilds < NumOfChilds;
            }
        }

        public abstract bool IsLeaf(bool changeLeafToContainer);
        public abstract void AddChilds(List<IHierarchyComparable> childs);
        public abstract IHierarchyComparable ShallowCopy();
        public abstract List<IHierarchyComparable> GetChilds();
        public abstract void AddContainerNode(IHierarchyComparable node);
        public virtual void AddLeafNode(IHierarchyComparable child)
        {
        }

        public virtual void Accept(MelsaLor.Framework.Utility.HierarchyVisitor hierarchyVisitor)
        {
            // Post-order: a visitor sees every node of a subtree before it sees that subtree's
            // root.
            foreach (var child in GetChilds())
            {
                child.Accept(hierarchyVisitor);
            }

            hierarchyVisitor.Visit(this);

        }

        public abstract bool IsCheck { get; }

        public virtual int NumOfChilds { get; set; }

        public virtual int NumOfCheckedChilds { get; set; }

        public bool IsLastPage { get; set; }

        public abstract string GetName();

        public abstract void SetStatus(int status);

        public virtual string GetComputeName()
        {
            return GetName().ToLower();
        }

        public abstract System.Guid GetId();



        /// <summary>
        /// Computes the code.
        /// </summary>
        /// <returns></returns>
        public virtual string ComputeCode()
        {
            var computeCodes = new List<string>();

            // Sorting by name makes the code independent of child order; a node with no children
            // hashes "name_".
            foreach (var item in GetChilds().OrderBy(x => x.GetName()))
            {
                computeCodes.Add(item.ComputeCode().ToString());
            }

            return FieldUtil.GetMd5Hash(string.Format("{0}_{1}", GetComputeName(), string.Join("_", computeCodes)), string.Empty);
        }

        public void InitPath(string parentPath)
        {
            // A root gets "/name" and a child gets parent path plus "/name", all lowercased, so
            // parent "/sales" and name "Orders" give "/sales/orders".
            if (string.IsNullOrEmpty(parentPath))
            {
                FullPath = string.Format("/{0}", GetName()).ToLower();
            }
            else
            {
                FullPath = string.Format("{0}/{1}", parentPath, GetName()).ToLower();
            }

            foreach (var item in GetChilds())
            {
                item.InitPath(FullPath);
            }
        }

        #region Paging
        public abstract void SkipItems(int skipItems);

        #endregion
    }


}
