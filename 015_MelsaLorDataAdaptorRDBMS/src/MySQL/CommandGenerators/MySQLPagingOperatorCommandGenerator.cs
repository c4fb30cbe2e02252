/*
 * Wraps a child query for MySQL paging as "SELECT * FROM (child) AS {INDEX} LIMIT size OFFSET
 * skip", taking page size and page index from the context's Paging.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Models.Paging;
using System;

namespace MelsaLor.DataAdaptor.RDBMS.MySQL.CommandGenerators
{
    public class MySQLPagingOperatorCommandGenerator : PagingOperatorCommandGenerator
    {
        public MySQLPagingOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor)
            : base(visitor)
        {

        }

        public override string GenerateCommand(QueryTreeNode treeNode, string childCommand)
        {
            var pagingOperator = treeNode as PagingOperator;
            // Any "SET ROWCOUNT 0" text in the child is removed before nesting.
            childCommand = childCommand.Replace("SET ROWCOUNT 0", "");
            string pagingCommand = @"SELECT * FROM ({0}) AS {{INDEX}} LIMIT {1} OFFSET {2}";
            var pagingInfo = visitor.ContextData.Paging;
            // Example: PageIndex 3 and PageSize 20 give OFFSET 40; page 1 gives OFFSET 0.
            var ignoreSum = (pagingInfo.PageIndex - 1) * pagingInfo.PageSize;
            return string.Format(pagingCommand, childCommand, pagingInfo.PageSize, ignoreSum);
        }
    }
}
