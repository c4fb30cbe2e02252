namespace MelsaLor.DataAdaptor.RDBMS.PostgreSQL.Constants
{
    /// <summary>
    /// Catalog queries of the PostgreSQL schema loader. The appended filters bind @schema and @name.
    /// </summary>
    public static class PostgreSQLScriptProviders
    {
        /// <summary>
        /// The columns of every table and view outside the system schemas; extended_properties
        /// holds "PK" for a primary key column.
        /// </summary>
        public const string QuerySourceTableOrViewParameters =
            "SELECT c.table_schema, c.table_name, c.column_name, c.data_type, c.ordinal_position,\r\n" +
            "       CASE WHEN EXISTS (SELECT 1 FROM information_schema.table_constraints tc\r\n" +
            "                         INNER JOIN information_schema.key_column_usage k ON k.constraint_name = tc.constraint_name AND k.table_schema = tc.table_schema AND k.table_name = tc.table_name\r\n" +
            "                         WHERE tc.constraint_type = 'PRIMARY KEY' AND k.table_schema = c.table_schema AND k.table_name = c.table_name AND k.column_name = c.column_name)\r\n" +
            "            THEN 'PK' ELSE '' END AS extended_properties\r\n" +
            "FROM information_schema.columns c\r\n" +
            "WHERE c.table_schema NOT LIKE 'pg_%' AND c.table_schema <> 'information_schema'";

        public const string QuerySourceTableOrViewParametersWithSpecificSchema = " AND c.table_schema = @schema AND c.table_name = @name";

        /// <summary>
        /// Each routine with its parameter list text ("in name type, ...") and its result type.
        /// </summary>
        public const string QuerySourceFunctionParameters =
            "SELECT r.routine_schema, r.routine_name, pg_get_function_arguments(pp.oid) AS parameterlist, pg_get_function_result(pp.oid) AS returntype\r\n" +
            "FROM pg_proc pp\r\n" +
            "INNER JOIN pg_namespace pn ON (pp.pronamespace = pn.oid)\r\n" +
            "INNER JOIN information_schema.routines r ON r.routine_name = pp.proname AND r.routine_schema = pn.nspname AND r.specific_name = pp.proname || '_' || pp.oid\r\n" +
            "WHERE r.routine_schema NOT LIKE 'pg_%' AND r.routine_schema <> 'information_schema'";
    }
}
