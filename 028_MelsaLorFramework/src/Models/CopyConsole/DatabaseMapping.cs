/*
 * Holds source and destination database and schema names, plus a LineNumber, as plain string and
 * int properties.
 */
namespace MelsaLor.Framework.Models.CopyConsole
{
    public class DatabaseMapping
    {
        public DatabaseMapping()
        {
        }
        private string _sourceDatabaseName;

        public string SourceDatabaseName
        {
            get { return this._sourceDatabaseName; }
            set { this._sourceDatabaseName = value; }
        }
        private string _sourceSchemaName;

        public string SourceSchemaName
        {
            get { return this._sourceSchemaName; }
            set { this._sourceSchemaName = value; }
        }

        /// <summary>
        /// The destination pair is independent of the source pair; nothing here requires both sides
        /// to be set or compares them.
        /// </summary>
        private string _destDatabaseName;

        public string DestDatabaseName
        {
            get { return this._destDatabaseName; }
            set { this._destDatabaseName = value; }
        }

        private string _destSchemaName;

        public string DestSchemaName
        {
            get { return this._destSchemaName; }
            set { this._destSchemaName = value; }
        }

        /// <summary>
        /// LineNumber has no range check and stays 0 unless set; the name strings start null and
        /// are never trimmed.
        /// </summary>
        private int _lineNumber;

        public int LineNumber
        {
            get { return this._lineNumber; }
            set { this._lineNumber = value; }
        }
    }
}
