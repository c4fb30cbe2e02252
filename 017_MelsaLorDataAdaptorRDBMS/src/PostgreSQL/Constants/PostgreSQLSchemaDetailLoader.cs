namespace MelsaLor.DataAdaptor.RDBMS.PostgreSQL.Constants
{
    /// <summary>
    /// Catalog queries for the details of a PostgreSQL schema.
    /// </summary>
    public static class PostgreSQLSchemaDetailLoader
    {
        /// <summary>
        /// Each foreign key column: the table and column that refer, and the ones referred to.
        /// </summary>
        public const string RetrieveRelationshipInfoStatement =
            "SELECT kcu.table_name AS join_table_name, kcu.column_name AS join_column_name,\r\n" +
            "       ccu.table_name AS foreign_table_name, ccu.column_name AS foreign_column_name\r\n" +
            "FROM information_schema.table_constraints tc\r\n" +
            "INNER JOIN information_schema.key_column_usage kcu ON tc.constraint_name = kcu.constraint_name AND tc.table_schema = kcu.table_schema\r\n" +
            "INNER JOIN information_schema.constraint_column_usage ccu ON ccu.constraint_name = tc.constraint_name AND ccu.table_schema = tc.table_schema\r\n" +
            "WHERE tc.constraint_type = 'FOREIGN KEY'";
    }
}
