/*
 * Describes a query source by id, category, database, schema and data object name and type.
 */
using System;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class ReportSelectedQuerySourceDetail
    {
        /// <summary>
        /// Category, database and schema names are stored raw and trimmed on read. DataObject and
        /// DataObjectType are returned exactly as set, without trimming.
        /// </summary>
        private string _category;
        private string _databaseName;
        private string _schemaName;

        public Guid Id { get; set; }

        public string Category { get { return _category == null ? null : _category.Trim(); } set { _category = value; } }

        public string DatabaseName { get { return _databaseName == null ? null : _databaseName.Trim(); } set { _databaseName = value; } }

        public string SchemaName { get { return _schemaName == null ? null : _schemaName.Trim(); } set { _schemaName = value; } }

        public string DataObject { get; set; }

        public string DataObjectType { get; set; }
    }
}
