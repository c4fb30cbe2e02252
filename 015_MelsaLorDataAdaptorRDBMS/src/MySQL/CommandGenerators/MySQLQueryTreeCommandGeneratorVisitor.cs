/*
 * Supplies the MySQL-specific generator for each query-tree operator kind, so the shared visitor
 * emits MySQL syntax. Every getter builds a new generator bound to this visitor on each read, so
 * no generator state survives between reads; the visitor itself, with its ContextData, is the
 * state they all share.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.Framework.Components.QueryExpressionTree;

namespace MelsaLor.DataAdaptor.RDBMS.MySQL.CommandGenerators
{
    public class MySQLQueryTreeCommandGeneratorVisitor : QueryTreeCommandGeneratorVisitor
    {
        public override PagingOperatorCommandGenerator PagingOperatorCommandGenerator
        {
            get
            {
                // Paging and result-limit generators swap in LIMIT and OFFSET forms of the SQL.
                return new MySQLPagingOperatorCommandGenerator(this);
            }
        }

        public override OperandCommandGenerator OperandCommandGenerator
        {
            get
            {
                return new MySQLOperandCommandGenerator(this);
            }
        }

        public override ProjectionOperatorCommandGenerator ProjectionOperatorCommandGenerator
        {
            get
            {
                return new MySQLProjectionOperatorCommandGenerator(this);
            }
        }

        public override SelectionOperatorCommandGenerator SelectionOperatorCommandGenerator
        {
            get
            {
                return new MySQLSelectionOperatorCommandGenerator(this);
            }
        }

        public override GroupingOperatorCommandGenerator GroupingOperatorCommandGenerator
        {
            get
            {
                return new MySQLGroupingOperatorCommandGenerator(this);
            }
        }

        public override ResultLimitOperatorCommandGenerator ResultLimitOperatorCommandGenerator
        {
            get
            {
                return new MySQLResultLimitOperatorCommandGenerator(this);
            }
        }

        public override JoinOperatorCommandGenerator JoinOperatorCommandGenerator
        {
            get
            {
                return new MySQLJoinOperatorCommandGenerator(this);
            }
        }

        public override ConvertNullToEmptyOperatorCommandGenerator ConvertNullToEmptyOperatorCommandGenerator
        {
            get
            {
                // The null-to-empty generator is named by its full namespace because it sits in
                // the shared CommandGenerators namespace, not the MySQL one.
                return new MelsaLor.DataAdaptor.RDBMS.CommandGenerators.MySQLConvertNullToEmptyOperatorCommandGenerator(this);
            }
        }

    }
}
