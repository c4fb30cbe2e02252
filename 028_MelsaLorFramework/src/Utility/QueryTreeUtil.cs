/*
 * Walks a tree of query nodes in which unary operators have one child, binary operators have a
 * left and a right child, and any other node is a leaf. The search helpers recurse depth-first
 * from the root they are given, checking a node before its children and left before right. They
 * find a node's parent by reference, collect every node of a type, or return the first node of a
 * type. DrawQueryTree renders the same tree as indented text. No state is shared between calls.
 */
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using System;
using System.Collections.Generic;
using System.Text;

namespace MelsaLor.Framework.Utility
{
    public static class QueryTreeUtil
    {
        // Typed views of a node: the node as the given kind, or null when it is not one.
        public static BinaryOperator AsBinaryOperator(this QueryTreeNode node) { return node as BinaryOperator; }
        public static UnaryOperator AsUnaryOperator(this QueryTreeNode node) { return node as UnaryOperator; }
        public static UnaryOperator AsAggregatedFunctionOperator(this QueryTreeNode node) { return node as UnaryOperator; }
        public static Operand AsOperand(this QueryTreeNode node) { return node as Operand; }
        public static GroupingOperator ToGroupingOperator(this QueryTreeNode node) { return node as GroupingOperator; }
        public static DistinctOperator AsDistinctOperator(this QueryTreeNode node) { return node as DistinctOperator; }
        public static DefaultPercentOperator AsDefaultPercentOperator(this QueryTreeNode node) { return node as DefaultPercentOperator; }

        /// <summary>
        /// Returns the operator that holds node as a direct child, comparing by reference. Returns
        /// null when root is null, when node is the root itself, or when node is not in the tree.
        /// </summary>
        public static QueryTreeNode FindParentNode(QueryTreeNode root, QueryTreeNode node)
        {
            if (root != null)
            {
                UnaryOperator unaryOperator = root as UnaryOperator;

                if (unaryOperator != null)
                {
                    if (unaryOperator.ChildOperand == node)
                        return unaryOperator;

                    return FindParentNode(unaryOperator.ChildOperand, node);
                }

                BinaryOperator binaryOperator = root as BinaryOperator;
                if (binaryOperator != null)
                {
                    if (binaryOperator.LeftOperation == node ||
                        binaryOperator.RightOperation == node)
                        return binaryOperator;

                    var result = FindParentNode(binaryOperator.LeftOperation, node);

                    if (result == null)
                        result = FindParentNode(binaryOperator.RightOperation, node);

                    return result;
                }
            }

            return null;
        }

        /// <summary>
        /// Adds each node that is a T to the caller's list in pre-order, so a binary operator's
        /// left-subtree matches come before its right-subtree matches. The caller must pass a
        /// non-null list and reads the matches from it.
        /// </summary>
        public static List<T> FindAllNodeType<T>(
            QueryTreeNode root,
            List<T> result
            ) where T : QueryTreeNode
        {
            T nodeType = root as T;

            if (nodeType != null)
                result.Add(nodeType);

            UnaryOperator unaryOperator = root as UnaryOperator;

            if (unaryOperator != null)
            {
                return FindAllNodeType<T>(unaryOperator.ChildOperand, result);
            }

            BinaryOperator binaryOperator = root as BinaryOperator;
            if (binaryOperator != null)
            {
                var leftResult = FindAllNodeType<T>(binaryOperator.LeftOperation, result);
                var rightResult = FindAllNodeType<T>(binaryOperator.RightOperation, result);
            }

            return null;
        }

        /// <summary>
        /// The FindNodeType function returns the first operand which has same type with the input type.
        /// The result may be operand which satiesfies a selector object if one is provided.
        /// </summary>
        /// <typeparam name="T">The input type <T>.</typeparam>
        /// <param name="root">The input node we want to find.</param>
        /// <param name="selector">the selector function.</param>
        /// <returns>QueryTreeNode if found.</returns>

        public static T FindNodeType<T>(this QueryTreeNode root, Func<T, bool> selector = null) where T : QueryTreeNode
        {
            // The root itself is tested first. A root that is a T but fails the selector does not
            // end the search; its children are still searched.
            T nodeTypeT = root as T;

            if (nodeTypeT != null)
            {
                if (selector == null)
                {
                    return nodeTypeT;
                }
                else if (selector(nodeTypeT))
                {
                    return nodeTypeT;
                }
            }

            UnaryOperator unaryOperator = root as UnaryOperator;
            // A unary operator has only one child, so the search result for that child is returned
            // directly.
            if (unaryOperator != null) return FindNodeType(unaryOperator.ChildOperand, selector);

            BinaryOperator binaryOperator = root as BinaryOperator;

            if (binaryOperator != null)
            {
                // The right subtree is searched only when the left subtree yields no accepted
                // match. For example, the first operand of a binary operator wins over any operand
                // on its right.
                T result = FindNodeType<T>(binaryOperator.LeftOperation, selector);
                if (result != null)
                {
                    if (selector == null
                        || selector(result))
                        return result;
                }

                return FindNodeType<T>(binaryOperator.RightOperation, selector);
            }

            // Leaves and null nodes that do not match end this branch with null.
            return default(T);
        }

        public static string DrawQueryTree(QueryTreeNode node)
        {
            StringBuilder result = new StringBuilder();

            // Drawing starts at depth 0, so the root line has no indentation.
            DrawQueryTree(node, 0, result);

            return result.ToString();
        }

        /// <summary>
        /// Each level adds four spaces of indent. Children of a binary operator are tagged "(L) "
        /// or "(R) ", while a unary operator's child gets no tag. Nodes of any other kind produce
        /// no line.
        /// </summary>
        private static void DrawQueryTree(QueryTreeNode x, int depth, StringBuilder sb, String prefix = "")
        {
            if (x as UnaryOperator != null)
            {
                var o = x as UnaryOperator;
                sb.AppendLine(CreateSpace(depth) + prefix + o.GetType().Name + " - id[" + o.Id);
                if (o.ChildOperand != null)
                {
                    DrawQueryTree(o.ChildOperand, depth + 1, sb);
                }
            }
            else if (x as BinaryOperator != null)
            {
                var o = x as BinaryOperator;
                sb.AppendLine(CreateSpace(depth) + prefix + o.GetType().Name + " - id[" + o.Id);
                if (o.LeftOperation != null)
                {
                    DrawQueryTree(o.LeftOperation, depth + 1, sb, "(L) ");
                }
                if (o.RightOperation != null)
                {
                    DrawQueryTree(o.RightOperation, depth + 1, sb, "(R) ");
                }
            }
            else if (x as Operand != null)
            {
                var o = x as Operand;
                // An operand line shows its query source name, or nothing when the source is null,
                // followed by ".", its alias and its id.
                sb.AppendLine(String.Format("{0} {1} {2}.{3} - id[{4}]", CreateSpace(depth), prefix, o.QuerySource?.Name, o.Alias, o.Id));
            }
        }

        private static String CreateSpace(int depth)
        {
            return (new String(' ', depth * 4));
        }
    }
} 
