using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    /// <summary>
    /// Define the class for SQLConvertNullToEmptyOperatorCommandGenerator
    /// </summary>
    public class SQLConvertNullToEmptyOperatorCommandGenerator : ConvertNullToEmptyOperatorCommandGenerator
    {
        /// <summary>
        /// Constructor for SQLConvertNullToEmptyOperatorCommandGenerator
        /// </summary>
        /// <param name="visitor">Instance of a QueryTreeCommandGeneratorVisitor</param>
        public SQLConvertNullToEmptyOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor) : base(visitor) { }

        /// <summary>
        /// Return instance of SQLSelectFieldCommandGenerator
        /// </summary>
        public override SelectFieldCommandGenerator SelectFieldCommandGenerator
        {
            get
            {
                // A new SQL-specific generator is built on every read, so a ConvertNullToEmpty
                // operator always renders its select fields with the SQL Server variant rather
                // than the base one.
                return new SQLSelectFieldCommandGenerator(visitor);
            }
        }
    }
}
