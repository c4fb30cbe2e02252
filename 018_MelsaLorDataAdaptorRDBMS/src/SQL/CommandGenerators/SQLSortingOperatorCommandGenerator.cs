using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Utility;
using MelsaLor.Framework.Models;

namespace MelsaLor.DataAdaptor.RDBMS.SQL.CommandGenerators
{
    public class SQLSortingOperatorCommandGenerator : SortingOperatorCommandGenerator
    {
        public SQLSortingOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor) : base(visitor) { }

        public override string GenerateCommand(QueryTreeNode treeNode, string childCommand)
        {
            var sortingOperator = (SortingOperator)treeNode;
            string sortingCommandFormat = "SELECT * FROM ({0}) AS orderByTable ORDER BY {1}";

            // Missing key defaults to false; a stored value that is not a bool throws on the cast.
            var isSummaryField = (bool)DictionaryUtil.GetValueOrDefault<string, object>(visitor.TempData, TempCacheKeys.SUMMARY_FIELD, false);
            var sortFields = DistinctSortFields(sortingOperator.SortFields);
            var orderByCommand = GenerateOrderby(sortFields, visitor.HasPaging, ExpressionCommandGenerator, visitor.ContextData, false, isSummaryField);

            var wildcardOrderByForOverFunction = GenerateOrderby(sortFields, visitor.HasPaging, ExpressionCommandGenerator, visitor.ContextData, true, false);

            // These entries are stored in visitor.TempData so later nodes in the same visit can
            // reuse the sort; ORDER_BY_COMMAND and WILD_CARD_ORDER_BY_COMMAND can differ only by
            // the flags passed to each call.
            visitor.TempData[TempCacheKeys.ORDER_BY_COMMAND] = orderByCommand;
            visitor.TempData[TempCacheKeys.WILD_CARD_ORDER_BY_COMMAND] = wildcardOrderByForOverFunction;
            visitor.TempData[TempCacheKeys.SORT_FIELDS] = sortFields;
            visitor.TempData[TempCacheKeys.CURRENT_SORTING_NODE_ID] = sortingOperator.Id;

            // Wraps the child query as a derived table so the sort applies to its output, e.g.
            // child "SELECT a FROM t" and "[a] ASC" give "SELECT * FROM (SELECT a FROM t) AS
            // orderByTable ORDER BY [a] ASC".
            return string.Format(sortingCommandFormat, childCommand, orderByCommand);
        }

        /// <summary>
        /// Only sortFields and contextData are read; each field is sorted by its bracketed column
        /// alias in the child query, e.g. alias total gives "[total]". An empty list returns an
        /// empty string.
        /// </summary>
        public static string GenerateOrderby(List<ReportField> sortFields, bool hasPaging, ExpressionCommandGenerator expressionCommandGenerator, FusionContextData contextData, bool orderByForOverFunction = false, bool performCalculatedField = true)
        {
            List<string> sortFieldListStr = new List<string>();
            sortFields.ForEach(f =>
            {
                var fieldName = string.Format(@"[{0}]", FieldUtil.GenerateFieldAlias(f, contextData, false));
                sortFieldListStr.Add(string.Format("{0} {1}", fieldName, f.Sort));
            });

            // Drops exact repeats only, so the same field with two directions stays twice.
            sortFieldListStr = sortFieldListStr.Distinct().ToList();

            var orderByStr = string.Join(", ", sortFieldListStr);

            return orderByStr;
        }
    }
}
