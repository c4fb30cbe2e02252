using MelsaLor.Framework.Models;

namespace MelsaLor.Framework.Components.QueryExpressionTree
{
    /// <summary>
    /// Contains information about the query tree. Root is the top node of the tree,
    /// and ContextData contains the context data relevant to evaluating the tree.
    /// </summary>
    public class QueryTree
    {
        private QueryTreeNode m_Root;
        private FusionContextData m_ContextData;

        /// <summary>
        /// ContextData starts out non-null; Root stays null until it is set.
        /// </summary>
        public QueryTree()
        {
            ContextData = new FusionContextData();
        }

        public QueryTreeNode Root 
        {
            get { return m_Root; }
            set { m_Root = value;}
        }

        public FusionContextData ContextData
        {
            get { return m_ContextData; }
            set { m_ContextData = value; }
        }
    }
}
