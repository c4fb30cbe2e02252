/*
 * Holds one subtotal column as immutable text: a field name, the alias the result is exposed under
 * and the SQL expression computing it. GetExpressionString renders the expression and alias as a
 * select-list item.
 */
using System;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.SubTotalGenerator
{
    public class SubTotalExpression
    {
        private readonly string _fieldName;
        private readonly string _subTotalAlias;
        private readonly string _expressionString;

        public SubTotalExpression(string fieldName, string subTotalAlias, string expression)
        {
            _fieldName = fieldName;
            _subTotalAlias = subTotalAlias;
            _expressionString = expression;
        }

        public string FieldName { get { return _fieldName; } }

        public string SubTotalAlias { get { return _subTotalAlias; } }

        public string Expression { get { return _expressionString; } }

        public string GetExpressionString()
        {
            // For example, expression "SUM(V)" with alias "Total" gives "SUM(V) AS [Total]".
            return String.Format("{0} AS [{1}]", Expression, SubTotalAlias);
        }
    }
}
