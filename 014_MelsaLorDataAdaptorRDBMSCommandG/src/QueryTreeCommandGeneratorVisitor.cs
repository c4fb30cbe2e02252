/*
 * Turns a query expression tree into SQL text by visiting each node and handing it to a
 * per-operator command generator. Each generator receives this visitor, so it can read the
 * visitor's context and shared dictionaries. Each Visit with a body stores the generated text in
 * NodeData under the node's Id. Visits with empty bodies (union, cartesian, grand, side and
 * percent totals, running, formatting, pivot column limit) store nothing. ContextData must be
 * assigned before traversal, and TempData passes values between generators during one traversal;
 * generators are virtual properties so a subclass can substitute its own.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class QueryTreeCommandGeneratorVisitor : QueryTreeVisitor
    {
        /// <summary>
        /// Keyed by tree node Id, the value is the SQL fragment generated for that node; a second
        /// visit of the same node overwrites the earlier text rather than adding to it.
        /// </summary>
        private Dictionary<Guid, string> _nodeData;
        /// <summary>
        /// Public field with no default; ConvertNullToEmpty and the generators dereference it, so
        /// it must be set before any visit or a NullReferenceException follows.
        /// </summary>
        public FusionContextData ContextData;
        /// <summary>
        /// Scratch values shared by all generators of one traversal, keyed by string; for example
        /// the sub-total generator stores sort fields under "SubtotalSortField" and the
        /// result-limit generator reads "ResultLimit" and "ResultLimitReplace".
        /// </summary>
        private Dictionary<string, object> _tempData;

        /// <summary>
        /// Starts with empty node and scratch dictionaries and default command options; ContextData
        /// stays null until the caller sets it.
        /// </summary>
        public QueryTreeCommandGeneratorVisitor()
        {
            NodeData = new Dictionary<Guid, string>();
            TempData = new Dictionary<string, object>();
            QueryCommandOptions = new QueryCommandOptions();
        }

        public QueryCommandOptions QueryCommandOptions { get; set; }

        public Dictionary<Guid, string> NodeData
        {
            get { return _nodeData; }
            set { _nodeData = value; }
        }

        public Dictionary<string, object> TempData
        {
            get { return _tempData; }
            set { _tempData = value; }
        }

        public bool ConvertNullToEmpty
        {
            get
            {
                // A context without OtherSetting never converts nulls; otherwise the value mirrors
                // ConvertNullToEmptyStringValue.
                if (ContextData.OtherSetting == null)
                    return false;
                return ContextData.OtherSetting.ConvertNullToEmptyStringValue;
            }
        }

        /// <summary>
        /// Set only by the paging visit and never cleared here, so once a paging node has been
        /// visited it stays true for this visitor's lifetime.
        /// </summary>
        private  bool _hasPaging = false;

        public bool HasPaging
        {
            get { return _hasPaging; }
            set { _hasPaging = value; }
        }

        #region CommandGenerator

        /// <summary>
        /// Every generator property builds a fresh instance bound to this visitor on each read, so
        /// generators keep no state between visits; anything that must persist goes into NodeData,
        /// TempData or ContextData.
        /// </summary>
        public virtual PagingOperatorCommandGenerator PagingOperatorCommandGenerator
        {
            get { return new PagingOperatorCommandGenerator(this); }
        }

        public virtual OperandCommandGenerator OperandCommandGenerator
        {
            get { return new OperandCommandGenerator(this); }
        }

        public virtual JoinOperatorCommandGenerator JoinOperatorCommandGenerator
        {
            get { return new JoinOperatorCommandGenerator(this); }
        }

        public virtual ProjectionOperatorCommandGenerator ProjectionOperatorCommandGenerator
        {
            get { return new ProjectionOperatorCommandGenerator(this); }
        }

        public virtual SelectionOperatorCommandGenerator SelectionOperatorCommandGenerator
        {
            get { return new SelectionOperatorCommandGenerator(this); }
        }

        public virtual GroupingOperatorCommandGenerator GroupingOperatorCommandGenerator
        {
            get { return new GroupingOperatorCommandGenerator(this); }
        }

        public virtual SortingOperatorCommandGenerator SortingOperatorCommandGenerator
        {
            get { return new SortingOperatorCommandGenerator(this); }
        }

        public virtual SubTotalOperatorCommandGenerator SubTotalOperatorCommandGenerator
        {
            get { return new SubTotalOperatorCommandGenerator(this); }
        }

        public virtual ResultLimitOperatorCommandGenerator ResultLimitOperatorCommandGenerator
        {
            get { return new ResultLimitOperatorCommandGenerator(this); }
        }

        public virtual DistinctOperatorCommandGenerator DistinctOperatorCommandGenerator
        {
            get { return new DistinctOperatorCommandGenerator(this); }
        }

        public virtual ConvertNullToEmptyOperatorCommandGenerator ConvertNullToEmptyOperatorCommandGenerator
        {
            get { return new ConvertNullToEmptyOperatorCommandGenerator(this); }
        }

        #endregion CommandGenerator

        #region Visit

        /// <summary>
        /// Each Visit with a body follows one pattern: ask the matching generator for the node's
        /// SQL and record it under the node Id, replacing any earlier value.
        /// </summary>
        public override void Visit(Operand operand)
        {           
            var command = OperandCommandGenerator.GenerateCommand(operand);
            NodeData[operand.Id] = command;
        }

        public override void Visit(JoinOperator joinOperator)
        {
            string command = JoinOperatorCommandGenerator.GenerateCommand(joinOperator);
            NodeData[joinOperator.Id] = command;
        }

        public override void Visit(ProjectionOperator projectionOperator)
        {
            string command = ProjectionOperatorCommandGenerator.GenerateCommand(projectionOperator);
            NodeData[projectionOperator.Id] = command;
        }

        public override void Visit(SelectionOperator selectionOperator)
        {
            string command = SelectionOperatorCommandGenerator.GenerateCommand(selectionOperator);
            NodeData[selectionOperator.Id] = command;
        }

        public override void Visit(GroupingOperator groupingOperator)
        {
            string command = GroupingOperatorCommandGenerator.GenerateCommand(groupingOperator);
            NodeData[groupingOperator.Id] = command;
        }

        public override void Visit(SortingOperator sortingOperator)
        {
            string command = SortingOperatorCommandGenerator.GenerateCommand(sortingOperator);
            NodeData[sortingOperator.Id] = command;
        }

        /// <summary>
        /// No entry is recorded, so looking up such a node's Id with the NodeData indexer throws
        /// KeyNotFoundException.
        /// </summary>
        public override void Visit(UnionOperator unionOperator)
        {
        }

        public override void Visit(CartesianOperator cartesianOperator)
        {
        }

        public override void Visit(GrandTotalOperator grandTotalOperator)
        {
        }

        public override void Visit(SubTotalOperator subTotalOperator)
        {
            string command = SubTotalOperatorCommandGenerator.GenerateCommand(subTotalOperator);
            NodeData[subTotalOperator.Id] = command;
        }

        public override void Visit(GroupPercentTotalFieldOperator totalGroupPercentOperator)
        {
        }

        public override void Visit(ResultLimitOperator resultLimitOperator)
        {
            string command = ResultLimitOperatorCommandGenerator.GenerateCommand(resultLimitOperator);
            NodeData[resultLimitOperator.Id] = command;
        }

        public override void Visit(SideTotalOperator sideTotalOperator)
        {
        }

        public override void Visit(PivotColumnLimitOperator pivotColumnLimitOperator)
        {
        }

        public override void Visit(DistinctOperator distinctOperator)
        {
            string command = DistinctOperatorCommandGenerator.GenerateCommand(distinctOperator);
            NodeData[distinctOperator.Id] = command;
        }

        public override void Visit(PagingOperator pagingOperator)
        {
            // The flag is raised before generation, so the paging generator, which holds this
            // visitor, already sees HasPaging as true while it builds its command.
            HasPaging = true;
            string command = PagingOperatorCommandGenerator.GenerateCommand(pagingOperator);
            NodeData[pagingOperator.Id] = command;
        }

        public override void Visit(FormattingOperator formatingOperator)
        {
        }

        public override void Visit(RunningOperator runningOperator)
        {
        }

        public override void Visit(GroupPercentNormalFieldOperator groupPercentageOperator)
        {
        }

        public override void Visit(DefaultPercentOperator defaultPercentageOperator)
        {
        }

        public override void Visit(GroupPercentSideTotalOperator sideTotalGroupPercentOperator)
        {
        }

        public override void Visit(ConvertNullToEmptyOperator convertNullToEmptyProjectionOperator)
        {
            string command = ConvertNullToEmptyOperatorCommandGenerator.GenerateCommand(convertNullToEmptyProjectionOperator);
            NodeData[convertNullToEmptyProjectionOperator.Id] = command;
        }
        #endregion Visit
    }    
}
