namespace MelsaLor.DataAdaptor.RDBMS.Constants
{
    /// <summary>
    /// The query source types a schema loader stores and is asked to load fields for; Return names
    /// the result parameter of a routine.
    /// </summary>
    public static class StoreProcedureSqlTypes
    {
        public const string Table = DataSourceConstant.TableDescription;
        public const string View = DataSourceConstant.ViewDescription;
        public const string Usp = DataSourceConstant.StoredProcedureDescription;
        public const string Return = "@RETURN_VALUE";
    }
}
