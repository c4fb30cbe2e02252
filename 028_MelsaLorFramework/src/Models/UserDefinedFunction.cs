/*
 * Query source describing a user-defined function, with its function type, report custom function
 * kind, database name and report function.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.ReportCustomFunction;

namespace MelsaLor.Framework.Models
{
    public class UserDefinedFunction : QuerySource
    {
        /// <summary>
        /// These defaults can be replaced by an object initializer, which runs after the
        /// constructor.
        /// </summary>
        public UserDefinedFunction()
        {
            FunctionType = FunctionType.QuerySource;
            ReportCustomFunction = Constants.ReportCustomFunction.DSL;
        }
        public FunctionType FunctionType { get; set; }
        public Models.ReportCustomFunction.ReportCustomFunction ReportCustomFunction { get; set; }
        public string DatabaseName { get; set; }
        public ReportDesigner.ReportFunction ReportFunction { get; set; }
    }
}
