using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Components.QueryExpressionTree
{
    /// <summary>
    /// One data source in the query expression tree, with its alias, stored-procedure parameters,
    /// data time-zone offset and optional filter.
    /// </summary>
    public class Operand : QueryTreeNode
    {
        public static Operand GetData(QueryTreeNode node) => node.As<Operand>();

        private Guid _querySourceId;
        private QuerySource _querySource;
        private string _alias;
        private List<ReportFilterField> _parameters;
        private decimal _timezoneForDataOffset;
        private SelectionOperator _filterConditional;

        public Operand()
        {
            Parameters = new List<ReportFilterField>();
        }

        public Operand(Guid id)
        {
            // Parameters stays null on this path, unlike the parameterless constructor, so code
            // reading it must allow for null.
            this.Id = id;
        }

        public Guid QuerySourceId
        {
            get { return _querySourceId; }
            set { _querySourceId = value; }
        }

        public QuerySource QuerySource
        {
            get { return _querySource; }
            set { _querySource = value; }
        }

        public string Alias
        {
            get { return _alias; }
            set { _alias = value; }
        }

        /// <summary>
        /// These parameters are used to bind the parameters value to the stored procedure when it execute.
        /// Parameter name must match with the parameters name in the stored procedure
        /// </summary>
        public List<ReportFilterField> Parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }

        /// <summary>
        /// The time zone for data, the value is calculated by local time zone - time zone for date 
        /// </summary>
        public decimal TimezoneForDataOffset
        {
            get { return _timezoneForDataOffset; }
            set { _timezoneForDataOffset = value; }
        }

        public override void Accept(QueryTreeVisitor treeVisitor)
        {
            // Passing this selects the visitor's Operand overload.
            treeVisitor.Visit(this);
        }

        public override Guid? GetConnectionId()
        {
            // An empty connection id is returned as null, so callers see no connection instead of
            // Guid.Empty. QuerySource must be set first, or this throws NullReferenceException.
            if (this.QuerySource.ConnectionId == Guid.Empty)
                return null;
            return this.QuerySource.ConnectionId;
        }

        /// <summary>
        /// This is for the filter criteria
        /// </summary>
        public SelectionOperator FilterConditional
        {
            get { return _filterConditional; }
            set { _filterConditional = value; }
        }
    }
}
