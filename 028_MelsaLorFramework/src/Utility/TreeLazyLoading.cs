/*
 * Cuts a role tree down to one page for lazy loading. The tree is filtered by the first non-blank
 * criterion, then flattened with its last node flagged IsLastLeaf. Without parent ids, a page is
 * taken from a skip position until PageSize leaves are reached; with parent ids, only the named
 * parents and a window of their children are kept. Unkept nodes are pruned, and the root's
 * IsLastPage tells whether the flagged leaf survived.
 */
using MelsaLor.Framework.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models.Paging;


namespace MelsaLor.Framework.Utility
{
    public static class TreeLazyLoading
    {
        public static RoleVirtualNode GetPagingTree(RoleVirtualNode root, PagedRequest param)
        {
            root.SetVirtual();
            // The root is changed in place, and the node returned is the same object that was
            // passed in.
            root = GetPagingTreeRecursive(root, param);

            return root;
        }

        private static RoleVirtualNode GetPagingTreeRecursive(RoleVirtualNode node, PagedRequest request)
        {
            // Only the first criterion with a non-blank value filters the tree, and the rest are
            // ignored.
            if (request.Criteria.Any() && request.Criteria.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x.Value)) != null)
            {
                var searchCriteria = request.Criteria.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x.Value));

                Filter(node, searchCriteria);
            }

            IList<RoleVirtualNode> flattenNodeDesc = node.GetNodeAndDescendants().ToList();


            flattenNodeDesc.Last().IsLastLeaf = true;

            if (request.ParentIds == null || !request.ParentIds.Any())
            {
                // Take a root with children A (two descendants) and B, and SkipItems 1: start = 1
                // + 3 = 4, so the page begins at B. The caller's request.SkipItems is overwritten
                // with this flattened count.
                if (request.SkipItems > 0)
                {
                    int start = 1;
                    var skipNodes = node.ChildNodes?.Take(request.SkipItems) ?? Enumerable.Empty<RoleVirtualNode>();

                    foreach (var item in skipNodes)
                    {
                        // Converts a count of skipped top-level children into a count of flattened
                        // nodes: the root at index 0, then each child adds itself plus all of its
                        // descendants.
                        start = start + item.GetNodeAndDescendants().Count();
                    }

                    request.SkipItems = start;
                }

                var pagedDesc = flattenNodeDesc != null ? flattenNodeDesc.Skip(request.SkipItems) : new List<RoleVirtualNode>();
                var next = 0;

                var context = new List<RoleVirtualNode>();
                foreach (var i in pagedDesc)
                {
                    // Only leaves count toward PageSize, and branch nodes passed on the way are
                    // kept too. With PageSize 2, the break comes at the node after the second
                    // leaf.
                    if (next == request.PageSize)
                    {
                        break;
                    }
                    if (i.ChildNodes.Count == 0)
                    {
                        next++;
                    }

                    i.KeepBranch();

                    context.Add(i);
                }

                foreach (var item in context)
                {
                    item.ChildNodes = item.ChildNodes ?? new List<RoleVirtualNode>();

                    // A node counts as on its last page when every child was kept, which includes
                    // a node with no children.
                    if (item.ChildNodes.Count == item.ChildNodes.Count(x => x.IsKept))
                    {
                        item.IsLastPage = true;
                    }
                }
            }
            else
            {
                // Ids that match no node are skipped. Each parent that is found keeps its branch
                // and the children window given by SkipItems and PageSize.
                foreach (var item in request.ParentIds)
                {

                    var parentNode = GetParrentNode(item.Value, flattenNodeDesc);

                    if (parentNode != null)
                    {
                        parentNode.KeepBranch();

                        parentNode.KeepChildren(request.SkipItems, request.PageSize);
                    }
                }
            }

            AssertLastNodeAndRemoveVirtualElement(node);
            node.IsLastPage = GetIsLastPage(node);

            return node;
        }

        private static void AssertLastNodeAndRemoveVirtualElement(RoleVirtualNode node)
        {
            // Dropping an unkept child drops its whole subtree, because recursion only continues
            // into the children that survive.
            node.ChildNodes?.RemoveAll(q => !q.IsKept);

            foreach (var item in node.ChildNodes)
            {
                AssertLastNodeAndRemoveVirtualElement(item);
            }
        }

        private static void Filter(RoleVirtualNode node, SearchCriteria criteria)
        {
            if (criteria == null) return;

            node.ChildNodes = node.ChildNodes ?? new List<RoleVirtualNode>();

            if (node.ChildNodes.Count == 0) return;

            foreach (var item in node.ChildNodes)
            {
                Filter(item, criteria);
            }

            // Filtering runs bottom-up, so each node is matched only after its own children have
            // been filtered.
            node.ChildNodes.RemoveAll(q => q.MatchCriteria(criteria) == false);

        }

        private static bool GetIsLastPage(RoleVirtualNode node)
        {
            return node.GetNodeAndDescendants().Any(x => x.IsLastLeaf);
        }

        private static RoleVirtualNode GetParrentNode(Guid id, IEnumerable<RoleVirtualNode> nodes)
        {
            var node = nodes.FirstOrDefault(q => q.Id == id);

            if (node == null)
            {
                // Falls back to the node whose parent has the id, for a parent absent from the
                // flattened list; returns null if neither is found.
                node = nodes.FirstOrDefault(q => q.ParentNode != null && q.ParentNode.Id == id)?.ParentNode;
            }

            return node;
        }
    }
}
