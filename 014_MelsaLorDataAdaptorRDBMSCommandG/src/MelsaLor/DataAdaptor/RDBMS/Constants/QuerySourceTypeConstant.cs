namespace MelsaLor.DataAdaptor.RDBMS.Constants
{
    /// <summary>
    /// Query source type names as the schema loaders write them.
    /// </summary>
    public static class QuerySourceTypeConstant
    {
        public const string Procedure = "StoredProcedure";
    }
}
