namespace MelsaLor.DataAdaptor.RDBMS.Constants
{
    /// <summary>
    /// The query source types of routines: a procedure gives rows, a function one value.
    /// </summary>
    public static class StoreProcedureType
    {
        public const string StoredProcedure = DataSourceConstant.StoredProcedureDescription;
        public const string StoredFunction = DataSourceConstant.FunctionDescription;
    }
}
