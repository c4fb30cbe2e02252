using System.Linq;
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
    
        /// <summary>
        /// A sort field takes the function of the tree's grouping field on the same column (such as
        /// a date grouped by month), so it sorts by the grouped value; other fields are returned as they are.
        /// </summary>
        public Models.DBStructure.ReportField PatchDateTimeField(Models.DBStructure.ReportField field)
        {
            var grouping = Utility.QueryTreeUtil.FindNodeType<Operator.GroupingOperator>(Root);
            var groupField = grouping?.GroupingFields?.FirstOrDefault(g => g.FieldId == field.FieldId && !string.IsNullOrEmpty(g.Function) && g.Function != field.Function);
            return groupField == null ? field : new Models.DBStructure.ReportField(field) { Function = groupField.Function };
        }
}
}
