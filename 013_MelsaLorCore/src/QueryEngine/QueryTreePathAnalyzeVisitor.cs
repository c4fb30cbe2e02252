/*
 * Walks a query tree from RootNode as a visitor and flattens it into a list of execution jobs,
 * each tagged with a priority. For each node, ResolveDatabaseQueriable looks up the node's
 * connection and picks a data source adaptor, then asks the adaptor whether the node can be
 * queried. A queryable node gets a driver job at Begin priority, and an operator also gets its own
 * map-reduce job. Priorities flow downward: a parent stores its priority plus an operator-specific
 * offset under the child's id, then visits that child, which reads the value back. A node judged
 * not queryable adds nothing, and its subtree is not walked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Core.Fusion;
using MelsaLor.Core.Utility;
using MelsaLor.DataAdaptor;
using MelsaLor.Framework;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;

namespace MelsaLor.Core.QueryEngine
{
    using Factories;
    using System.ComponentModel.Composition;

    public class QueryTreePathAnalyzeVisitor : QueryTreeVisitor
    {
        /// <summary>
        /// Supplies the system repository, the data source adaptors and the log manager used when
        /// each node's connection is resolved.
        /// </summary>
        protected IExtensibilityFactory extensibility;
        /// <summary>
        /// Backing field for ContextData; it is handed to every job created here, and its
        /// ReUseableNode ids decide which nodes VisitNotUsedReUsedNode guards against a second
        /// walk.
        /// </summary>
        private FusionContextData contextData;
        private QueryTreeNode rootNode;
        /// <summary>
        /// Priority passed from parent to child, keyed by the child node's id. A node with no entry
        /// falls back to ExecutionPriority.End in GetExecutionPriorityFor.
        /// </summary>
        private Dictionary<Guid, int> queryTreeExecutionInfoPriority = new Dictionary<Guid, int>();
        /// <summary>
        /// Jobs collected during the walk, in visiting order rather than sorted by priority.
        /// OrderedCommands walks the tree only while this list is empty.
        /// </summary>
        public List<QueryTreeExecutionInfo> QueryTreeExecutionInfo;
        /// <summary>
        /// Nodes already walked. A reusable node reached from more than one parent is therefore
        /// walked, and given jobs, only once.
        /// </summary>
        private List<QueryTreeNode> contextDataReUsedNodeProcessed = new List<QueryTreeNode>();
        /// <summary>
        /// Plain-text connection string of the most recently resolved connection. It is overwritten
        /// on each lookup and passed to the driver job created for that same node.
        /// </summary>
        private string decryptedEncryptedConnectionString;

        /// <summary>
        /// RootNode is not set here. It must be assigned before OrderedCommands is read; otherwise
        /// no walk happens and an empty list comes back.
        /// </summary>
        public QueryTreePathAnalyzeVisitor(IExtensibilityFactory extensibility, FusionContextData contextData)
        {
            this.extensibility = extensibility;
            ContextData = contextData;
            QueryTreeExecutionInfo = new List<QueryTreeExecutionInfo>();
        }

        public FusionContextData ContextData
        {
            get
            {
                return contextData;
            }
            set
            {
                contextData = value;
            }
        }

        public QueryTreeNode RootNode
        {
            get
            {
                return rootNode;
            }
            set
            {
                rootNode = value;
            }
        }

        /// <summary>
        /// The jobs of the tree under RootNode; the tree is walked on the first call.
        /// </summary>
        public List<QueryTreeExecutionInfo> OrderedCommands
        {
            get
            {
                // The walk runs only while the list is empty, so later reads return the same jobs,
                // and changing RootNode afterwards has no effect. If a walk yields no jobs at all,
                // the next read walks again.
                if (!QueryTreeExecutionInfo.Any() && RootNode != null)
                    RootNode.Accept(this);
                return QueryTreeExecutionInfo;
            }
        }

        /// <summary>
        /// Runs one job; it reads its inputs from and writes its result to the storage, by node id.
        /// </summary>
        public void ExecuteI(QueryTreeExecutionInfo info, Dictionary<Guid, List<IDictionary<string, object>>> dataStorage, Dictionary<Guid, List<IDictionary<string, object>>> reuseData)
        {
            // The job finds its inputs in the storage by node id. Calling jobs in an order where
            // each job's inputs already exist is therefore up to the caller, for example by
            // ExecutionPriority.
            info.Job.Execute(dataStorage, reuseData);
        }

        public override void Visit(Operand operand)
        {
            // The result is not needed, but the call matters: a queryable operand gets its driver
            // job added inside ResolveDatabaseQueriable, even though an operand adds no job of its
            // own.
            var databaseQueryable = this.ResolveDatabaseQueriable(operand);
        }

        public override void Visit(JoinOperator joinOperator)
        {
            DatabaseQueryable databaseQueryable = this.ResolveDatabaseQueriable(joinOperator);

            // A join that cannot be queried adds no job, and neither of its sides is walked.
            if (databaseQueryable != DatabaseQueryable.None)
            {
                // The join reads the priority its own parent stored for it, or End if it is the
                // root.
                int executionPriority = this.GetExecutionPriorityFor(joinOperator);
                QueryTreeExecutionInfo.Add(new QueryTreeExecutionInfo()
                {
                    ExecutionPriority = executionPriority,
                    Job = new JoinMapReduceJob(this.ContextData, RootNode, joinOperator)
                });

                // Unlike the single-child operators, a join sets a side's priority only when none
                // is recorded yet. When a node is shared, the first parent to reach it fixes its
                // priority.
                if (!this.queryTreeExecutionInfoPriority.ContainsKey(joinOperator.RightOperation.Id))
                {
                    this.queryTreeExecutionInfoPriority[joinOperator.RightOperation.Id] = executionPriority + ExecutionPriority.JoinBottom;
                }

                if (databaseQueryable != DatabaseQueryable.None)
                {
                    // The right side is walked before the left side's priority is even recorded.
                    // Everything under the right side therefore enters the job list first.
                    this.VisitNotUsedReUsedNode(joinOperator.RightOperation);
                }

                if (!this.queryTreeExecutionInfoPriority.ContainsKey(joinOperator.LeftOperation.Id))
                {
                    // The left side gets the JoinTop offset, while the right side got JoinBottom.
                    this.queryTreeExecutionInfoPriority[joinOperator.LeftOperation.Id] = executionPriority + ExecutionPriority.JoinTop;
                }

                if (databaseQueryable != DatabaseQueryable.None)
                {
                    this.VisitNotUsedReUsedNode(joinOperator.LeftOperation);
                }
            }
        }

        /// <summary>
        /// Each single-child operator follows the same steps: resolve the node, read its own
        /// priority, store that priority plus an operator offset for the child, add its job, then
        /// walk the child. Here the child gets ProjectionBottomSelection.
        /// </summary>
        public override void Visit(ProjectionOperator projectionOperator)
        {
            var databaseQueryable = this.ResolveDatabaseQueriable(projectionOperator);

            if (databaseQueryable != DatabaseQueryable.None)
            {
                int executionPriority = this.GetExecutionPriorityFor(projectionOperator);
                // This is a plain assignment, so it overwrites any value another parent stored for
                // the same child. Example: a root projection has no entry and runs at End, so its
                // child is recorded at End + ProjectionBottomSelection.
                this.queryTreeExecutionInfoPriority[projectionOperator.ChildOperand.Id] = executionPriority + ExecutionPriority.ProjectionBottomSelection;
                QueryTreeExecutionInfo.Add(new QueryTreeExecutionInfo()
                {
                    ExecutionPriority = executionPriority,
                    Job = new ProjectionMapReduceJob(ContextData, RootNode, projectionOperator)
                });

                if (databaseQueryable != DatabaseQueryable.None)
                {
                    // The child's priority must be written before this walk; if the order were
                    // reversed, the child would read End or a value left by another parent.
                    this.VisitNotUsedReUsedNode(projectionOperator.ChildOperand);
                }
            }
        }

        public override void Visit(SelectionOperator selectionOperator)
        {
            var databaseQueryable = this.ResolveDatabaseQueriable(selectionOperator);
            if (databaseQueryable != DatabaseQueryable.None)
            {
                int executionPriority = this.GetExecutionPriorityFor(selectionOperator);
                // The selection's child runs at the selection's priority plus
                // SelectionBottomGrouping.
                this.queryTreeExecutionInfoPriority[selectionOperator.ChildOperand.Id] = executionPriority + ExecutionPriority.SelectionBottomGrouping;
                QueryTreeExecutionInfo.Add(new QueryTreeExecutionInfo()
                {
                    ExecutionPriority = executionPriority,
                    Job = new SelectionMapReduceJob(ContextData, RootNode, selectionOperator)
                });

                if (databaseQueryable != DatabaseQueryable.None)
                {
                    this.VisitNotUsedReUsedNode(selectionOperator.ChildOperand);
                }
            }
        }

        public override void Visit(GroupingOperator groupingOperator)
        {
            var databaseQueryable = this.ResolveDatabaseQueriable(groupingOperator);
            if (databaseQueryable != DatabaseQueryable.None)
            {
                int executionPriority = this.GetExecutionPriorityFor(groupingOperator);
                // The grouping's child is offset by GroupingBottomSubtotal from the grouping's own
                // priority.
                this.queryTreeExecutionInfoPriority[groupingOperator.ChildOperand.Id] = executionPriority + ExecutionPriority.GroupingBottomSubtotal;
                QueryTreeExecutionInfo.Add(new QueryTreeExecutionInfo()
                {
                    ExecutionPriority = executionPriority,
                    Job = new GroupingMapReduceJob(ContextData, RootNode, groupingOperator)
                });

                if (databaseQueryable != DatabaseQueryable.None)
                {
                    this.VisitNotUsedReUsedNode(groupingOperator.ChildOperand);
                }
            }
        }

        public override void Visit(SortingOperator sortingOperator)
        {
            var databaseQueryable = this.ResolveDatabaseQueriable(sortingOperator);
            if (databaseQueryable != DatabaseQueryable.None)
            {
                int executionPriority = this.GetExecutionPriorityFor(sortingOperator);
                // The sorting's child is recorded at the sorting priority plus
                // SortingBottomGrandTotal.
                this.queryTreeExecutionInfoPriority[sortingOperator.ChildOperand.Id] = executionPriority + ExecutionPriority.SortingBottomGrandTotal;
                QueryTreeExecutionInfo.Add(new QueryTreeExecutionInfo()
                {
                    ExecutionPriority = executionPriority,
                    Job = new SortingMapReduceJob(ContextData, RootNode, sortingOperator)
                });

                if (databaseQueryable != DatabaseQueryable.None)
                {
                    this.VisitNotUsedReUsedNode(sortingOperator.ChildOperand);
                }
            }
        }

        public override void Visit(GrandTotalOperator grandTotalOperator)
        {
            var databaseQueryable = this.ResolveDatabaseQueriable(grandTotalOperator);
            if (databaseQueryable != DatabaseQueryable.None)
            {
                int executionPriority = this.GetExecutionPriorityFor(grandTotalOperator);
                // The grand total's child is recorded at the grand total priority plus
                // GrandtotalBottomSidetotal.
                this.queryTreeExecutionInfoPriority[grandTotalOperator.ChildOperand.Id] = executionPriority + ExecutionPriority.GrandtotalBottomSidetotal;
                QueryTreeExecutionInfo.Add(new QueryTreeExecutionInfo()
                {
                    ExecutionPriority = executionPriority,
                    Job = new GrandTotalMapReduceJob(ContextData, RootNode, grandTotalOperator)
                });

                if (databaseQueryable != DatabaseQueryable.None)
                {
                    this.VisitNotUsedReUsedNode(grandTotalOperator.ChildOperand);
                }
            }
        }

        public override void Visit(SubTotalOperator subTotalOperator)
        {
            var databaseQueryable = this.ResolveDatabaseQueriable(subTotalOperator);
            if (databaseQueryable != DatabaseQueryable.None)
            {
                int executionPriority = this.GetExecutionPriorityFor(subTotalOperator);
                // The subtotal's child gets the SubtotalBottomResultLimit offset.
                this.queryTreeExecutionInfoPriority[subTotalOperator.ChildOperand.Id] = executionPriority + ExecutionPriority.SubtotalBottomResultLimit;
                QueryTreeExecutionInfo.Add(new QueryTreeExecutionInfo()
                {
                    ExecutionPriority = executionPriority,
                    Job = new SubTotalMapReduceJob(ContextData, RootNode, subTotalOperator)
                });

                if (databaseQueryable != DatabaseQueryable.None)
                {
                    this.VisitNotUsedReUsedNode(subTotalOperator.ChildOperand);
                }
            }
        }

        public override void Visit(GroupPercentTotalFieldOperator totalGroupPercentOperator)
        {
            var databaseQueryable = this.ResolveDatabaseQueriable(totalGroupPercentOperator);
            if (databaseQueryable != DatabaseQueryable.None)
            {
                int executionPriority = this.GetExecutionPriorityFor(totalGroupPercentOperator);
                // The child is offset by GroupPercentTotalFieldBottomGroupExtraction.
                this.queryTreeExecutionInfoPriority[totalGroupPercentOperator.ChildOperand.Id] = executionPriority + ExecutionPriority.GroupPercentTotalFieldBottomGroupExtraction;
                // This job and the side total job are the only ones given a new
                // DataGroupExtraction instance along with their operator.
                QueryTreeExecutionInfo.Add(new QueryTreeExecutionInfo()
                {
                    ExecutionPriority = executionPriority,
                    Job = new GroupPercentForTotalFieldMapReduceJob(ContextData, RootNode, totalGroupPercentOperator, new DataGroupExtraction())
                });

                if (databaseQueryable != DatabaseQueryable.None)
                {
                    this.VisitNotUsedReUsedNode(totalGroupPercentOperator.ChildOperand);
                }
            }
        }

        /// <summary>
        /// Union and cartesian nodes add no job, and their operands are not walked from here.
        /// Nothing beneath them enters the list by way of these nodes.
        /// </summary>
        public override void Visit(UnionOperator unionOperator)
        {
        }

        public override void Visit(CartesianOperator cartesianOperator)
        {
        }

        public override void Visit(ResultLimitOperator resultLimitOperator)
        {
            var databaseQueryable = this.ResolveDatabaseQueriable(resultLimitOperator);
            if (databaseQueryable != DatabaseQueryable.None)
            {
                int executionPriority = this.GetExecutionPriorityFor(resultLimitOperator);
                // The result limit's child gets ResultLimitBottomFusionActivityNodePipe added to
                // the limit's priority.
                this.queryTreeExecutionInfoPriority[resultLimitOperator.ChildOperand.Id] = executionPriority + ExecutionPriority.ResultLimitBottomFusionActivityNodePipe;
                QueryTreeExecutionInfo.Add(new QueryTreeExecutionInfo()
                {
                    ExecutionPriority = executionPriority,
                    Job = new ResultLimitMapReduceJob(ContextData, RootNode, resultLimitOperator)
                });

                if (databaseQueryable != DatabaseQueryable.None)
                {
                    this.VisitNotUsedReUsedNode(resultLimitOperator.ChildOperand);
                }
            }
        }

        public override void Visit(SideTotalOperator sideTotalOperator)
        {
            var databaseQueryable = this.ResolveDatabaseQueriable(sideTotalOperator);
            if (databaseQueryable != DatabaseQueryable.None)
            {
                int executionPriority = this.GetExecutionPriorityFor(sideTotalOperator);
                // The side total's child is recorded at the side total priority plus
                // SidetotalBottomProjection.
                this.queryTreeExecutionInfoPriority[sideTotalOperator.ChildOperand.Id] = executionPriority + ExecutionPriority.SidetotalBottomProjection;
                QueryTreeExecutionInfo.Add(new QueryTreeExecutionInfo()
                {
                    ExecutionPriority = executionPriority,
                    Job = new SideTotalMapReduceJob(ContextData, RootNode, sideTotalOperator, new DataGroupExtraction())
                });

                if (databaseQueryable != DatabaseQueryable.None)
                {
                    this.VisitNotUsedReUsedNode(sideTotalOperator.ChildOperand);
                }
            }
        }

        public override void Visit(PivotColumnLimitOperator pivotColumnLimitOperator)
        {
            var databaseQueryable = this.ResolveDatabaseQueriable(pivotColumnLimitOperator);
            if (databaseQueryable != DatabaseQueryable.None)
            {
                int executionPriority = this.GetExecutionPriorityFor(pivotColumnLimitOperator);
                // The pivot column limit's child is offset by PivotColumnLimitBottomCaseWhen.
                this.queryTreeExecutionInfoPriority[pivotColumnLimitOperator.ChildOperand.Id] = executionPriority + ExecutionPriority.PivotColumnLimitBottomCaseWhen;
                QueryTreeExecutionInfo.Add(new QueryTreeExecutionInfo()
                {
                    ExecutionPriority = executionPriority,
                    Job = new PivotColumnLimitMapReduceJob(ContextData, RootNode, pivotColumnLimitOperator)
                });

                if (databaseQueryable != DatabaseQueryable.None)
                {
                    this.VisitNotUsedReUsedNode(pivotColumnLimitOperator.ChildOperand);
                }
            }
        }

        public override void Visit(DistinctOperator distinctOperator)
        {
            var databaseQueryable = this.ResolveDatabaseQueriable(distinctOperator);
            if (databaseQueryable != DatabaseQueryable.None)
            {
                int executionPriority = this.GetExecutionPriorityFor(distinctOperator);
                // The distinct operator's child gets DistinctBottomPaging added.
                this.queryTreeExecutionInfoPriority[distinctOperator.ChildOperand.Id] = executionPriority + ExecutionPriority.DistinctBottomPaging;
                QueryTreeExecutionInfo.Add(new QueryTreeExecutionInfo()
                {
                    ExecutionPriority = executionPriority,
                    Job = new DistinctMapReduceJob(ContextData, RootNode, distinctOperator)
                });

                if (databaseQueryable != DatabaseQueryable.None)
                {
                    this.VisitNotUsedReUsedNode(distinctOperator.ChildOperand);
                }
            }
        }

        public override void Visit(PagingOperator pagingOperator)
        {
            var databaseQueryable = this.ResolveDatabaseQueriable(pagingOperator);
            if (databaseQueryable != DatabaseQueryable.None)
            {
                int executionPriority = this.GetExecutionPriorityFor(pagingOperator);
                // The paging operator's child is recorded at the paging priority plus
                // PagingBottomSelection.
                this.queryTreeExecutionInfoPriority[pagingOperator.ChildOperand.Id] = executionPriority + ExecutionPriority.PagingBottomSelection;
                QueryTreeExecutionInfo.Add(new QueryTreeExecutionInfo()
                {
                    ExecutionPriority = executionPriority,
                    Job = new PagingMapReduceJob(ContextData, RootNode, pagingOperator)
                });

                if (databaseQueryable != DatabaseQueryable.None)
                {
                    this.VisitNotUsedReUsedNode(pagingOperator.ChildOperand);
                }
            }
        }

        public override void Visit(FormattingOperator formatingOperator)
        {
            var databaseQueryable = this.ResolveDatabaseQueriable(formatingOperator);
            if (databaseQueryable != DatabaseQueryable.None)
            {
                int executionPriority = this.GetExecutionPriorityFor(formatingOperator);
                // The formatting operator's child is offset by FormattingBottomTotalPercent.
                this.queryTreeExecutionInfoPriority[formatingOperator.ChildOperand.Id] = executionPriority + ExecutionPriority.FormattingBottomTotalPercent;
                QueryTreeExecutionInfo.Add(new QueryTreeExecutionInfo()
                {
                    ExecutionPriority = executionPriority,
                    Job = new FormattingMapReduceJob(ContextData, RootNode, formatingOperator)
                });

                if (databaseQueryable != DatabaseQueryable.None)
                {
                    this.VisitNotUsedReUsedNode(formatingOperator.ChildOperand);
                }
            }
        }

        public override void Visit(GroupPercentNormalFieldOperator groupPercentageOperator)
        {
            var databaseQueryable = this.ResolveDatabaseQueriable(groupPercentageOperator);
            if (databaseQueryable != DatabaseQueryable.None)
            {
                int executionPriority = this.GetExecutionPriorityFor(groupPercentageOperator);
                // The group percent child gets GroupPercentNormalFieldBottomGroupExtractor added;
                // this job takes no DataGroupExtraction.
                this.queryTreeExecutionInfoPriority[groupPercentageOperator.ChildOperand.Id] = executionPriority + ExecutionPriority.GroupPercentNormalFieldBottomGroupExtractor;
                QueryTreeExecutionInfo.Add(new QueryTreeExecutionInfo()
                {
                    ExecutionPriority = executionPriority,
                    Job = new GroupPercentForNormalFieldMapReduceJob(ContextData, RootNode, groupPercentageOperator)
                });

                if (databaseQueryable != DatabaseQueryable.None)
                {
                    this.VisitNotUsedReUsedNode(groupPercentageOperator.ChildOperand);
                }
            }
        }

        public override void Visit(GroupPercentSideTotalOperator sideTotalGroupPercentOperator)
        {
            var databaseQueryable = this.ResolveDatabaseQueriable(sideTotalGroupPercentOperator);
            if (databaseQueryable != DatabaseQueryable.None)
            {
                int executionPriority = this.GetExecutionPriorityFor(sideTotalGroupPercentOperator);
                // The child is offset by GroupPercentSideTotalBottomGroupExtraction.
                this.queryTreeExecutionInfoPriority[sideTotalGroupPercentOperator.ChildOperand.Id] = executionPriority + ExecutionPriority.GroupPercentSideTotalBottomGroupExtraction;
                QueryTreeExecutionInfo.Add(new QueryTreeExecutionInfo()
                {
                    ExecutionPriority = executionPriority,
                    Job = new GroupPercentForSideTotalMapReduceJob(ContextData, RootNode, sideTotalGroupPercentOperator)
                });

                if (databaseQueryable != DatabaseQueryable.None)
                {
                    this.VisitNotUsedReUsedNode(sideTotalGroupPercentOperator.ChildOperand);
                }
            }
        }

        public override void Visit(DefaultPercentOperator defaultPercentageOperator)
        {
            var databaseQueryable = this.ResolveDatabaseQueriable(defaultPercentageOperator);
            if (databaseQueryable != DatabaseQueryable.None)
            {
                int executionPriority = this.GetExecutionPriorityFor(defaultPercentageOperator);
                // The default percent's child gets DefaultPercentBottomCaseWhen added to the
                // operator's priority.
                this.queryTreeExecutionInfoPriority[defaultPercentageOperator.ChildOperand.Id] = executionPriority + ExecutionPriority.DefaultPercentBottomCaseWhen;
                QueryTreeExecutionInfo.Add(new QueryTreeExecutionInfo()
                {
                    ExecutionPriority = executionPriority,
                    Job = new DefaultPercentMapReduceJob(ContextData, RootNode, defaultPercentageOperator)
                });

                if (databaseQueryable != DatabaseQueryable.None)
                {
                    this.VisitNotUsedReUsedNode(defaultPercentageOperator.ChildOperand);
                }
            }
        }

        public override void Visit(ConvertNullToEmptyOperator convertNullToEmptyOperator)
        {
            var databaseQueryable = this.ResolveDatabaseQueriable(convertNullToEmptyOperator);
            if (databaseQueryable != DatabaseQueryable.None)
            {
                int executionPriority = this.GetExecutionPriorityFor(convertNullToEmptyOperator);
                // The child is recorded at this operator's priority plus
                // ConvertNullToEmptyBottomTopN.
                this.queryTreeExecutionInfoPriority[convertNullToEmptyOperator.ChildOperand.Id] = executionPriority + ExecutionPriority.ConvertNullToEmptyBottomTopN;
                QueryTreeExecutionInfo.Add(new QueryTreeExecutionInfo()
                {
                    ExecutionPriority = executionPriority,
                    Job = new ConvertNullToEmptyMapReduceJob(ContextData, RootNode, convertNullToEmptyOperator)
                });

                if (databaseQueryable != DatabaseQueryable.None)
                {
                    this.VisitNotUsedReUsedNode(convertNullToEmptyOperator.ChildOperand);
                }
            }
        }

        /// <summary>
        /// This guard keeps a reusable node, shared by several parents, from adding its driver and
        /// operator jobs more than once. Other nodes are walked every time a parent reaches them.
        /// </summary>
        private void VisitNotUsedReUsedNode(QueryTreeNode node)
        {
            // Only nodes listed as reusable in the context data are checked against the processed
            // list.
            if (this.ContextData.ReUseableNode.Contains(node.Id))
            {
                if (this.contextDataReUsedNodeProcessed.Contains(node))
                {
                    return;
                }
            }

            node.Accept(this);
            // The node is recorded after its walk returns, so the check only stops later arrivals,
            // not the walk already running.
            this.contextDataReUsedNodeProcessed.Add(node);
        }

        private DatabaseQueryable ResolveNodeDatabaseQueriable(IDataSourceAdaptor dataSourceAdaptor, QueryTreeNode node, FusionContextData contextData, string connectionString)
        {
            // A node without a connection id is never queryable; otherwise the adaptor decides.
            if (!node.GetConnectionId().HasValue)
            {
                return DatabaseQueryable.None;
            }

            return dataSourceAdaptor.CanQuery(node, contextData, connectionString);
        }

        private DatabaseQueryable ResolveDatabaseQueriable(QueryTreeNode node)
        {
            var connectionId = node.GetConnectionId();
            DatabaseQueryable result = DatabaseQueryable.None;
            // FakeDataSourceAdaptor is replaced only when the node has a connection id. Without an
            // id, the result stays None and no driver job is added.
            IDataSourceAdaptor currentDataSourceAdaptor = FakeDataSourceAdaptor.Instance;
            if (connectionId.HasValue)
            {
                // All connections are reloaded on every resolve. An id missing from the dictionary
                // throws KeyNotFoundException.
                Dictionary<Guid, Connection> allConnections = extensibility.GetSystemRepository().GetAllConnectionString(true);
                var connection = allConnections[connectionId.Value];
                currentDataSourceAdaptor = extensibility.GetDataSourceAdaptor(connection.ServerTypeId);
                currentDataSourceAdaptor.LogManager = extensibility.GetDefaultLogManager();
                // The decrypted string is kept in a field, so the AddDriverNode call below
                // receives the string for this node's connection.
                this.decryptedEncryptedConnectionString = MelsaLor.Framework.Utility.PassphraseCipherExtension.Decrypt(connection.ConnectionString, SystemConfiguration.PassPhrase);
                // This is an exact type match, so a subclass of UserReportOperator goes through
                // the adaptor instead.
                if (node.GetType() == typeof(UserReportOperator))
                {
                    // to support linked report with another connection.
                    result = DatabaseQueryable.Driver;
                }
                else
                {
                    result = this.ResolveNodeDatabaseQueriable(currentDataSourceAdaptor, node, ContextData, this.decryptedEncryptedConnectionString);
                }
            }

            // Every queryable node, operand or operator, gets its driver job here. This happens
            // before the calling Visit method adds that node's operator job.
            if (result != DatabaseQueryable.None)
            {
                AddDriverNode(node, currentDataSourceAdaptor, this.decryptedEncryptedConnectionString);
            }

            return result;
        }

        private int GetExecutionPriorityFor(QueryTreeNode node)
        {
            // A node with no recorded priority, such as the root, runs at End.
            if (!queryTreeExecutionInfoPriority.ContainsKey(node.Id))
            {
                return ExecutionPriority.End;
            }

            return queryTreeExecutionInfoPriority[node.Id];
        }

        private void AddDriverNode(QueryTreeNode node, IDataSourceAdaptor dataSourceAdaptor, string connectionString)
        {
            // Driver jobs always get ExecutionPriority.Begin, whatever their depth in the tree.
            // They carry the adaptor and connection string resolved for their node.
            QueryTreeExecutionInfo.Add(new QueryTreeExecutionInfo()
            {
                ExecutionPriority = ExecutionPriority.Begin,
                Job = new DriverMapReduceJob(ContextData, dataSourceAdaptor, connectionString, RootNode, node)
            });
        }

        public override void Visit(RunningOperator runningOperator)
        {
            var databaseQueryable = this.ResolveDatabaseQueriable(runningOperator);
            if (databaseQueryable != DatabaseQueryable.None)
            {
                int executionPriority = this.GetExecutionPriorityFor(runningOperator);
                // The running operator's child is recorded at the running priority plus
                // RunningBottomData.
                this.queryTreeExecutionInfoPriority[runningOperator.ChildOperand.Id] = executionPriority + ExecutionPriority.RunningBottomData;
                QueryTreeExecutionInfo.Add(new QueryTreeExecutionInfo()
                {
                    ExecutionPriority = executionPriority,
                    Job = new RunningMapReduceJob(ContextData, RootNode, runningOperator)
                });

                if (databaseQueryable != DatabaseQueryable.None)
                {
                    this.VisitNotUsedReUsedNode(runningOperator.ChildOperand);
                }
            }
        }
    }
}
