/*
 * Chooses the Oracle generator for each expression token kind. Each property builds a new
 * generator on every read and passes this visitor in, so the generator can reach the visitor's
 * shared state, such as the NodeData table of child text that has already been generated. Token
 * kinds not overridden here keep the base visitor's generators.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle.CommandGenerators
{
    public class OracleExpressionCommandGeneratorVisitor : ExpressionCommandGeneratorVisitor
    {
        /// <summary>
        /// Like every property here, this returns a fresh instance on each read, so no generator
        /// instance state carries over from one token to the next.
        /// </summary>
        public override DateAddTokenCommandGenerator DateAddTokenCommandGenerator
        {
            get { return new OracleDateAddTokenCommandGenerator(this); }
        }

        public override ConvertTokenCommandGenerator ConvertTokenCommandGenerator
        {
            get { return new OracleConvertTokenCommandGenerator(this); }
        }

        public override CastTokenCommandGenerator CastTokenCommandGenerator
        {
            get { return new OracleCastTokenCommandGenerator(this); }
        }

        public override DateDiffTokenCommandGenerator DateDiffTokenCommandGenerator
        {
            get { return new OracleDateDiffTokenCommandGenerator(this); }
        }

        public override DatePartTokenCommandGenerator DatePartTokenCommandGenerator
        {
            get { return new OracleDatePartTokenCommandGenerator(this); }
        }

        public override GetDateTokenCommandGenerator GetDateTokenCommandGenerator
        {
            get { return new OracleGetDateTokenCommandGenerator(this); }
        }

        /// <summary>
        /// The IIf generator looks up its condition and branch text in this visitor's NodeData, so
        /// those child tokens must be visited before the IIf token itself.
        /// </summary>
        public override IIfTokenCommandGenerator IIfTokenCommandGenerator
        {
            get { return new OracleIIfTokenCommandGenerator(this); }
        }

        /// <summary>
        /// The IsNull and Len generators supply OracleDatabaseFunction, which names these functions
        /// NVL and LENGTH.
        /// </summary>
        public override IsNullTokenCommandGenerator IsNullTokenCommandGenerator
        {
            get { return new OracleIsNullTokenCommandGenerator(this); }
        }

        public override LenTokenCommandGenerator LenTokenCommandGenerator
        {
            get { return new OracleLenTokenCommandGenerator(this); }
        }

        public override LpadTokenCommandGenerator LpadTokenCommandGenerator
        {
            get { return new OracleLpadTokenCommandGenerator(this); }
        }

        public override MappingTokenCommandGenerator MappingTokenCommandGenerator
        {
            get { return new OracleMappingTokenCommandGenerator(this); }
        }

        public override AvgTokenCommandGenerator AvgTokenCommandGenerator
        {
            get { return new OracleAvgTokenCommandGenerator(this); }
        }

        public override DivideOperatorTokenCommandGenerator DivideOperatorTokenCommandGenerator
        {
            get { return new OracleDivideOperatorTokenCommandGenerator(this); }
        }
    }
}
