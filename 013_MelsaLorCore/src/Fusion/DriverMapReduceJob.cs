/*
 * Loads the driver operand's rows from an external data source and stores them in the shared
 * storage under the query node's id. If the node is not directly a selection, the adaptor cannot
 * query the driver operand itself, and the driver has a filter conditional, the filter runs in
 * memory. A nested selection job does that filtering, and its output replaces the stored rows.
 */
using System;
using System.Collections.Generic;
using MelsaLor.DataAdaptor;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Models;

namespace MelsaLor.Core.Fusion
{
    /// <summary>
    /// Map job for the driver node: its rows come from the adaptor, not from rows that earlier jobs
    /// put in storage.
    /// </summary>
    public class DriverMapReduceJob : MapReduceJobBase
    {
        private IDataSourceAdaptor dataSourceAdaptor;
        private string connectionString;

        public DriverMapReduceJob(FusionContextData contextData, IDataSourceAdaptor adaptor, string connectionString, QueryTreeNode root, QueryTreeNode operand)
            : base(contextData, root, operand)
        {
            this.dataSourceAdaptor = adaptor;
            this.connectionString = connectionString;
        }

        protected override string Name
        {
            get
            {
                return "map-driver";
            }
        }

        /// <summary>
        /// Query and store data. 
        /// </summary>
        protected override void Map(Dictionary<Guid, List<IDictionary<string, object>>> dataStorage)
        {
            // The raw rows are stored before filtering, so the filter step can read them and then
            // overwrite the same key.
            var result = dataSourceAdaptor.Query(connectionString, this.queryTreeNode, this.contextData);
            dataStorage[this.queryTreeNode.Id] = result;
            
            this.ApplyFilterCondition(dataStorage, result);
        }

        private void ApplyFilterCondition(Dictionary<Guid, List<IDictionary<string, object>>> dataStorage, List<IDictionary<string, object>> queryResult)
        {
            if (new TreeVerifier().IsDirectlyContained(this.queryTreeNode.GetType(), typeof(SelectionOperator))) 
            {
                // Database will fire selection query against the driver operand if any so no need to apply selection conditions here.
                return;
            }
            
            Operand opDriver = this.queryTreeNode.GetDriver();
            // When the adaptor can query this operand node itself, the rows are left exactly as
            // the adaptor returned them.
            if (dataSourceAdaptor.CanQueryOperandNode(opDriver))
            {
                return;   
            }

            if (opDriver.FilterConditional != null)
            {
                // selection conditions will be applied here since database will not handle it
                SelectionOperator cloneOperator = opDriver.FilterConditional;
                // The selection reads its input from this node, which is why the raw rows are
                // keyed under this node's id in tmpStorage below.
                cloneOperator.ChildOperand = this.queryTreeNode;

                // Parses the operator's logic text into the expression tree that the selection job
                // evaluates.
                var exParser = new ExpressionParser(cloneOperator.Logic, Constant.CaseSensitive, this.contextData.UASettings);
                cloneOperator.FilterCondition = exParser.BuildTree();
                Dictionary<Guid, List<IDictionary<string, object>>> tmpStorage = new Dictionary<Guid, List<IDictionary<string, object>>>();
                tmpStorage[this.queryTreeNode.Id] = queryResult;
                
                SelectionMapReduceJob filterConditionJob = new SelectionMapReduceJob(this.contextData, this.rootNode, cloneOperator);
                Dictionary<Guid, List<IDictionary<string, object>>> resultData = new Dictionary<Guid, List<IDictionary<string, object>>>();
                filterConditionJob.Execute(tmpStorage, resultData);

                // After Execute, the rows stored in tmpStorage under the selection operator's id
                // replace this node's unfiltered rows; if that key is absent, the dictionary
                // indexer throws.
                dataStorage[this.queryTreeNode.Id] = tmpStorage[cloneOperator.Id];
            }
        }
    }
}
