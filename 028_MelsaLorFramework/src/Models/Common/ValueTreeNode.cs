/*
 * A node of a filter value tree that also takes part in hierarchy comparison through
 * IHierarchyComparable, which it implements over Nodes, Text and Id. GetLeafNodes walks the tree
 * and sets each child's Parent link on the way down. BuildTreeFromLeaves climbs those Parent
 * links, so on a freshly deserialized tree it has to run after GetLeafNodes. ResetParentNode
 * clears the links again, so the tree can be serialized without cycles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.HierachyComparer;
using MelsaLor.Framework.Utility;
using Newtonsoft.Json;

namespace MelsaLor.Framework.Models.Common
{
    /// <summary>
    /// A node of a filter value tree: its text and child nodes; leaves are the filter values.
    /// </summary>
    public class ValueTreeNode : IHierarchyComparable
    {
        public ValueTreeNode()
        {
            // Every node gets a new Id, which GetId and InitPath use; a ShallowCopy keeps the Id
            // of its source node.
            Id = Guid.NewGuid();
            Nodes = new List<ValueTreeNode>();
        }

        public ValueTreeNode(string text)
            : this()
        {
            Text = text;
        }

        public Guid Id { get; set; }

        public string Text { get; set; }

        public List<ValueTreeNode> Nodes { get; set; }

        [JsonIgnore]
        [TelteraJsonIgnore]
        public ValueTreeNode Parent { get; set; }

        public int NumOfChilds { get; set; }

        public int NumOfCheckedChilds { get; set; }

        public bool Indeterminate { get; set; }

        public string FullPath { get; set; }

        public Dictionary<string, object> ComputeNameSettings { get; set; }

        public bool IsCheck { get; set; }

        /// <summary>
        /// The leaves under node, in tree order, each linked to its parent.
        /// </summary>
        public static List<ValueTreeNode> GetLeafNodes(ValueTreeNode node)
        {
            var result = new List<ValueTreeNode>();
            // A node whose Nodes is null or empty is a leaf, so a tree holding only a root gives a
            // one-item list containing that root.
            if (node.Nodes == null || !node.Nodes.Any())
            {
                result.Add(node);
                return result;
            }
            foreach (var child in node.Nodes)
            {
                // These links are what BuildTreeFromLeaves climbs; without them, every leaf would
                // stop at itself and be taken as its own top node.
                child.Parent = node;
                result.AddRange(GetLeafNodes(child));
            }
            return result;
        }

        /// <summary>
        /// Rebuilds one tree holding only the given leaves and their ancestors (copied, so the
        /// source tree is left as it was).
        /// </summary>
        public static ValueTreeNode BuildTreeFromLeaves(List<ValueTreeNode> leaves)
        {
            // Maps each source node to its one copy, so an ancestor shared by several leaves is
            // copied only once.
            var copies = new Dictionary<ValueTreeNode, ValueTreeNode>();
            ValueTreeNode root = null;
            foreach (var leaf in leaves)
            {
                ValueTreeNode child = null;
                for (var node = leaf; node != null; node = node.Parent)
                {
                    ValueTreeNode copy;
                    var existed = copies.TryGetValue(node, out copy);
                    if (!existed)
                    {
                        // ShallowCopy starts the copy with an empty Nodes list, so only the
                        // climbed paths are added back; clearing Parent keeps the copy from
                        // pointing into the source tree.
                        copy = (ValueTreeNode)node.ShallowCopy();
                        copy.Parent = null;
                        copies[node] = copy;
                    }
                    if (child != null)
                    {
                        copy.Nodes.Add(child);
                        child.Parent = copy;
                    }
                    // For example, take leaves A and B under P under R. A copies A, P and R, and
                    // root becomes R'. B copies B, finds P already copied, adds B' to P' and
                    // stops, so R' holds P' only once.
                    if (existed)
                    {
                        child = null;
                        break;
                    }
                    child = copy;
                    if (node.Parent == null)
                    {
                        root = copy;
                    }
                }
            }
            // An empty leaves list gives a new, empty node.
            return root ?? new ValueTreeNode();
        }

        /// <summary>
        /// Clears the parent links under node, so the tree serializes without cycles.
        /// </summary>
        public static void ResetParentNode(ValueTreeNode node)
        {
            node.Parent = null;
            foreach (var child in node.Nodes ?? new List<ValueTreeNode>())
            {
                ResetParentNode(child);
            }
        }

        /// <summary>
        /// Children are visited before the node itself, so the visitor meets each container only
        /// after all of its descendants.
        /// </summary>
        public void Accept(HierarchyVisitor hierarchyVisitor)
        {
            foreach (var child in GetChilds())
            {
                child.Accept(hierarchyVisitor);
            }
            hierarchyVisitor.Visit(this);
        }

        public List<IHierarchyComparable> GetChilds()
        {
            return (Nodes ?? new List<ValueTreeNode>()).Cast<IHierarchyComparable>().ToList();
        }

        public void SkipItems(int skipItems)
        {
            // Drops the first skipItems children. A count larger than the list leaves it empty,
            // and a null Nodes throws here.
            Nodes = Nodes.Skip(skipItems).ToList();
        }

        public void AddLeafNode(IHierarchyComparable child)
        {
            // Both add methods append in the same way; a child that is not a ValueTreeNode fails
            // the cast.
            Nodes.Add((ValueTreeNode)child);
        }

        public void AddContainerNode(IHierarchyComparable node)
        {
            Nodes.Add((ValueTreeNode)node);
        }

        public void AddChilds(List<IHierarchyComparable> childs)
        {
            Nodes.AddRange(childs.Cast<ValueTreeNode>());
        }

        public string GetName()
        {
            return Text;
        }

        /// <summary>
        /// The status is not kept.
        /// </summary>
        public void SetStatus(int status)
        {
        }

        public string GetComputeName()
        {
            return Text;
        }

        public string ComputeCode()
        {
            return Text;
        }

        public void InitPath(string parentPath)
        {
            // For example, parent path "p/q" gives "p/q/<Id>", while a null or empty parent path
            // gives the Id alone.
            FullPath = string.IsNullOrEmpty(parentPath) ? Id.ToString() : parentPath + "/" + Id;
        }

        public Guid GetId()
        {
            return Id;
        }

        public bool IsLeaf(bool changeLeafToContainer)
        {
            // With changeLeafToContainer true, no node is reported as a leaf.
            return !changeLeafToContainer && (Nodes == null || !Nodes.Any());
        }

        public IHierarchyComparable ShallowCopy()
        {
            // MemberwiseClone shares Parent and the ComputeNameSettings dictionary with the source
            // node, but Nodes is replaced so the copy does not share its children list.
            var copy = (ValueTreeNode)MemberwiseClone();
            copy.Nodes = new List<ValueTreeNode>();
            return copy;
        }
    }
}
