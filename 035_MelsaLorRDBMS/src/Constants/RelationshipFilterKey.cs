/*
 * Lists the keys for filtering table relationships by database, data object or field, on both the
 * joining side and the foreign side.
 */
namespace MelsaLor.RDBMS.Constants
{
    public static class RelationshipFilterKey
    {
        public const string All = "All";
        public const string DatabaseName = "DatabaseName";
        public const string ForeignDatabaseName= "ForeignDatabaseName";
        public const string DataObject = "DataObject";
        public const string ForeignDataObject = "ForeignDataObject";
        public const string Field = "Field";
        public const string JoinField = "JoinField";
    }
}
