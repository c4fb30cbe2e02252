/*
 * Generates sub-total SQL for a SubTotalOperator by choosing a builder strategy that produces the
 * command from the child's text and the visitor. Before the base generation, when no sub-total
 * level groups by extra fields, it detaches a re-sort SortingOperator from the tree and stores the
 * sort fields in the visitor's TempData under "SubtotalSortField". The builder is the grouping-set
 * strategy made in the constructor, except for grid report parts applied as a simple grid whose
 * grouping sets span more than one distinct field, which get a union-all builder.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.SubTotalGenerator;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Utility;
using MelsaLor.Utility.Reflections;
using System.Linq;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class SubTotalOperatorCommandGenerator : UnaryOperatorCommandGenerator
    {
        protected ISubTotalOperatorService SubTotalOperatorService;
        protected ISubTotalCommandBuilderStrategy SubTotalGroupByGroupingSet;

        public SubTotalOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor)
            : base(visitor)
        {
            // Both collaborators are created per generator instance, and the visitor's property
            // makes a new generator on each read, so none of them is shared between visits.
            SubTotalOperatorService = new SubTotalOperatorService();
            SubTotalGroupByGroupingSet = new SubTotalGroupByGroupingSet(SubTotalOperatorService);
        }

        /// <summary>
        /// Empty here; subclasses supply their own value by overriding.
        /// </summary>
        protected virtual string SortOption
        {
            get { return string.Empty; }
        }

        public virtual bool CanSortInDatabase(QueryTreeNode treeNode)
        {
            var subTotalOperator = treeNode as SubTotalOperator;
            // True only when no field option in any sub-total level has a non-empty GroupFields
            // list, and a null GroupFields counts as empty. Example: options with GroupFields []
            // and null give true; one with [F] gives false.
            var fieldOptionsContainGroupBy = subTotalOperator.SubTotalLevels.FieldOptions.Any(x => x.Value.Any(y =>
            {
                if (y.GroupFields != null)
                    return y.GroupFields.Any();
                else
                    return false;
            }));

            return fieldOptionsContainGroupBy == false;
        }

        public virtual ExpressionCommandGenerator ExpressionCommandGenerator
        {
            get
            {
                // Built fresh on each read; unlike the select-field version it assigns no
                // RawFields.
                var generator = (ExpressionCommandGenerator)TypeUtil.GetAssignableInstanceFromAssembly(GetType(), typeof(ExpressionCommandGenerator));
                generator.SupportedFunctions = visitor.ContextData.AllSupportedFunctions;
                generator.Parameters = visitor.ContextData.Parameters;
                return generator;
            }
        }

        public override string GenerateCommand(QueryTreeNode treeNode)
        {
            if (CanSortInDatabase(treeNode))
            {
                // this means sorting and sub-total on different fields,
                // we have to remove sorting operator node out of expr tree
                // and put sorting on result of sub-total operator.
                var sortOperator = QueryTreeUtil.FindNodeType<SortingOperator>(treeNode, x => x.ReSort);
                if (sortOperator != null)
                {
                    // The sort node is spliced out by pointing its parent's child link at the
                    // sort's child; for a binary parent only the side that held the sort is
                    // replaced.
                    var parentNode = QueryTreeUtil.FindParentNode(treeNode, sortOperator);
                    var parent = parentNode as UnaryOperator;
                    
                    if (parent != null)
                    {
                        (parent).ChildOperand = (sortOperator).ChildOperand;
                    }
                    else
                    {
                        var binaryOperator = parentNode as BinaryOperator;
                        if (binaryOperator.LeftOperation == sortOperator)
                        {
                            binaryOperator.LeftOperation = sortOperator.ChildOperand;
                        }
                        else
                        {
                            binaryOperator.RightOperation = sortOperator.ChildOperand;
                        }
                    }
                }
                else
                {
                    //No sort operator found->Override with sort operator without resort flag.
                    sortOperator = QueryTreeUtil.FindNodeType<SortingOperator>(treeNode);
                }
                // Either branch stores the found sort's fields in the visitor's TempData, where
                // other generators of the same traversal can read them.
                if (sortOperator != null)
                    visitor.TempData["SubtotalSortField"] = sortOperator.SortFields;
            }

            // Runs after any detaching, so the tree handed to the base no longer contains the
            // removed sort node.
            return base.GenerateCommand(treeNode);
        }

        public override string GenerateCommand(QueryTreeNode treeNode, string childCommand)
        {
            var operatorNode = (SubTotalOperator)treeNode;
           
            // Gets either the constructor's grouping-set builder or a new union-all builder.
            var subTotalService = ResolveBuilder(treeNode, operatorNode, SubTotalOperatorService, SubTotalGroupByGroupingSet);

            var command = subTotalService.BuildSubTotalCommand(treeNode, childCommand, visitor);
            
            return command;
        }

        public ISubTotalCommandBuilderStrategy ResolveBuilder(QueryTreeNode treeNode, SubTotalOperator subTotalOperator,
                                                     ISubTotalOperatorService subTotalOperatorService,
                                                     ISubTotalCommandBuilderStrategy subTotalGroupByGroupingSet)
        {
            // Looks up the current report part by ReportPartIndex in the original definition; only
            // grid content can lead to union-all.
            if (visitor.ContextData.OriginalReportDefinition.ReportPart[visitor.ContextData.ReportPartIndex].ReportPartContent as MelsaLor.Framework.Models.ReportDesigner.ReportPartGrid != null)
            {
                if (subTotalOperator.IsApplyOnSimpleGrid)
                {
                    var isAnyUngroupedField = HasUngroupedFieldsIntoExpressionTree(treeNode, subTotalOperator, subTotalOperatorService);
                    if (isAnyUngroupedField)
                    {
                        return new SubTotalGroupByUnionAll(subTotalOperatorService);
                    }
                }
            }

            return subTotalGroupByGroupingSet;
        }

        private bool HasUngroupedFieldsIntoExpressionTree(QueryTreeNode x, SubTotalOperator subTotalOperator, ISubTotalOperatorService subTotalOperatorService)
        {
            var groupOperator = QueryTreeUtil.FindNodeType<GroupingOperator>(x);
            // Flattens all grouping sets and counts distinct fields; more than one means
            // union-all. Example: sets [A] and [A, B] flatten to A, A, B, distinct A and B, count
            // 2, true; sets [A] and [A] give 1, false.
            var groupingSetList = subTotalOperatorService.GetGroupingSetList(subTotalOperator, groupOperator, visitor);
            var listOfAllFields = groupingSetList.SelectMany(y => y);
            var groupByFields = listOfAllFields.Distinct();
            var totalFields = groupByFields.Count();
            return totalFields > 1;
        }
    }
}
