namespace MelsaLor.DataAdaptor.RDBMS.Oracle.Constants
{
    /// <summary>
    /// Catalog queries about Oracle procedures and functions.
    /// </summary>
    public static class StoreProcedureSQLs
    {
        /// <summary>
        /// The arguments of every procedure and function reached through a synonym, outside the
        /// schemas listed in {0}; the caller appends its own "AND ..." conditions on s (the synonym).
        /// </summary>
        public const string GET_SP_PARAMETER_INFO = @"SELECT a.OWNER, a.PACKAGE_NAME, a.OBJECT_NAME, a.SUBPROGRAM_ID, a.ARGUMENT_NAME, a.POSITION, a.DATA_TYPE, a.IN_OUT, o.OBJECT_TYPE
                FROM sys.all_arguments a
                JOIN sys.all_objects o ON o.OWNER = a.OWNER AND o.OBJECT_NAME = NVL(a.PACKAGE_NAME, a.OBJECT_NAME) AND o.OBJECT_TYPE IN ('PROCEDURE', 'FUNCTION', 'PACKAGE')
                JOIN sys.all_synonyms s ON s.TABLE_OWNER = a.OWNER AND s.TABLE_NAME = NVL(a.PACKAGE_NAME, a.OBJECT_NAME)
                WHERE a.OWNER NOT IN ({0}) AND a.DATA_LEVEL = 0";
    }
}
