namespace Dashboard.Core.Constants
{
    /// <summary>
    /// Constants for Teltera SCS
    /// </summary>
    public static class TelteraSynchConstants
    {
        /// <summary>
        /// Names of the kinds of database objects a schema source can be.
        /// </summary>
        public static class SchemaSourceTypes
        {
            /// <summary>
            /// Stored Procedure User Type
            /// </summary>
            public const string StoredProcedures = "Stored Procedure";

            /// <summary>
            /// View User Type
            /// </summary>
            public const string View = "View";

            /// <summary>
            /// Table User Type
            /// </summary>
            public const string Table = "Table";
        }
    }
}
