using System;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    /// <summary>
    /// Define the class for SQLSelectFieldCommandGenerator
    /// </summary>
    public class SQLSelectFieldCommandGenerator : SelectFieldCommandGenerator
    {
        /// <summary>
        /// Constructor for SQLSelectFieldCommandGenerator
        /// </summary>
        /// <param name="visitor">Instance of a QueryTreeCommandGeneratorVisitor</param>
        public SQLSelectFieldCommandGenerator(QueryTreeCommandGeneratorVisitor visitor) : base(visitor) { }

        /// <summary>
        /// Return a namespace for ConvertNullToEmpty operator
        /// </summary>
        protected override string SpecificNamespaceForConvertNullToEmpty
        {
            // The format string is filled with "SQL" twice plus this assembly's simple name, so
            // the namespace tracks the deployed assembly name; renaming the assembly changes the
            // result.
            get { return String.Format(ConvertNullToEmptyNamespace, "SQL", "SQL", GetType().Assembly.GetName().Name); }
        }
    }
}
