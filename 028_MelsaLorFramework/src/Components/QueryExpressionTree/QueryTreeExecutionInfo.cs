using MelsaLor.Framework.Components.Fusion.Contracts;

namespace MelsaLor.Framework.Components.QueryExpressionTree
{
    /// <summary>
    /// Contains information about the plan for executing a node of the tree:
    /// the job to run and its execution priority.
    /// </summary>
    public class QueryTreeExecutionInfo
    {
        /// <summary>
        /// Public fields, not properties; ExecutionPriority is 0 until set.
        /// </summary>
        public IMapReduceJob Job;
        public int ExecutionPriority;
    }
}
