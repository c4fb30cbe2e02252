/*
 * Swaps in PostgreSQL generators for the operand, paging, result-limit, distinct and null-to-empty
 * operators, and every other operator keeps the shared generator. Each property builds a new
 * generator bound to this visitor on every access.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.PostgreSQL.CommandGenerators
{
    /// <summary>
    /// Hands the operators whose shared form is T-SQL (operand casts, TOP, paging, DISTINCT) to PostgreSQL
    /// generators.
    /// </summary>
    public class PostgreSQLQueryTreeCommandGeneratorVisitor : QueryTreeCommandGeneratorVisitor
    {
        public override OperandCommandGenerator OperandCommandGenerator => new PostgreSQLOperandCommandGenerator(this);

        /// <summary>
        /// Page index counts from 1: page 3 with 20 rows per page gives LIMIT 20 OFFSET 40.
        /// </summary>
        public override PagingOperatorCommandGenerator PagingOperatorCommandGenerator => new PostgreSQLPagingOperatorCommandGenerator(this);

        public override ResultLimitOperatorCommandGenerator ResultLimitOperatorCommandGenerator => new PostgreSQLResultLimitOperatorCommandGenerator(this);

        public override DistinctOperatorCommandGenerator DistinctOperatorCommandGenerator => new PostgreSQLDistinctOperatorCommandGenerator(this);

        public override ConvertNullToEmptyOperatorCommandGenerator ConvertNullToEmptyOperatorCommandGenerator => new PostgreSQLConvertNullToEmptyOperatorCommandGenerator(this);
    }
}
