/*
 * Describes one field of a query source together with its source, database category and
 * connection, and trims its string values on read. FieldUniqueName extends QuerySourceUniqueName
 * into a dotted path of connection, category, source and field. The copy constructor clones a
 * field's identity and naming. FieldId, DatabaseName and QuerySource are views over other
 * properties rather than separate state.
 */
using System;

namespace MelsaLor.Framework.Models
{
    public class QuerySourceFieldInfo
    {
        #region Fields

        private string _name;
        private string _querySourceName;
        private string _querySourceCategoryName;
        private string _connectionString;
        private string _querySourceConnectionName;
        private string _querySourceAlias;
        private string _querySourceRelationshipAlias;
        private string _fieldAlias;

        #endregion

        #region Constructors

        public QuerySourceFieldInfo()
        {
        }
        
        /// <summary>
        /// Copies identity, naming and connection values but leaves TenantId and
        /// QuerySourceRelationshipAlias at their defaults. The copy also gets its own fresh
        /// ComputedColumn. A null argument throws NullReferenceException.
        /// </summary>
        public QuerySourceFieldInfo(QuerySourceFieldInfo detailField)
        {
            Id = detailField.Id;
            FieldAlias = detailField.FieldAlias;
            Name = detailField.Name;
            QuerySourceId = detailField.QuerySourceId;
            QuerySourceName = detailField.QuerySourceName;
            QuerySourceAlias = detailField.QuerySourceAlias;
            ConnectionName = detailField.ConnectionName;
            ConnectionStringId = detailField.ConnectionStringId;
            QuerySourceCategoryName = detailField.QuerySourceCategoryName;
            QuerySourceCategoryId = detailField.QuerySourceCategoryId;
            ConnectionString = detailField.ConnectionString;
            ServerTypeId = detailField.ServerTypeId;
        }

        #endregion

        #region Properties

        public Guid Id { get; set; }
        public string Name { get { return _name == null ? null : _name.Trim(); } set { _name = value; } }
        public Guid QuerySourceId { get; set; }
        public string QuerySourceName { get { return _querySourceName == null ? null : _querySourceName.Trim(); } set { _querySourceName = value; } }
        public Guid QuerySourceCategoryId { get; set; }
        public string QuerySourceCategoryName { get { return _querySourceCategoryName == null ? null : _querySourceCategoryName.Trim(); } set { _querySourceCategoryName = value; } }
        public Guid ConnectionStringId { get; set; }
        public Guid ServerTypeId { get; set; }
        public Guid TenantId { get; set; }
        public string ConnectionString { get { return _connectionString == null ? null : _connectionString.Trim(); } set { _connectionString = value; } }
        public string ConnectionName { get { return _querySourceConnectionName == null ? null : _querySourceConnectionName.Trim(); } set { _querySourceConnectionName = value; } }
        public string QuerySourceAlias { get { return _querySourceAlias == null ? null : _querySourceAlias.Trim(); } set { _querySourceAlias = value; } }
        public string QuerySourceRelationshipAlias { get { return _querySourceRelationshipAlias == null ? null : _querySourceRelationshipAlias.Trim(); } set { _querySourceRelationshipAlias = value; } }
        /// <summary>The field's id under the name the report adaptors use.</summary>
        public Guid FieldId { get { return Id; } set { Id = value; } }
        /// <summary>The database (category) and data source the field belongs to, as relationships name them.</summary>
        public string DatabaseName => QuerySourceCategoryName;
        /// <summary>
        /// Builds a new QuerySource on every read, so setting properties on the result does not
        /// change this field.
        /// </summary>
        public QuerySource QuerySource => new QuerySource { Id = QuerySourceId, Name = QuerySourceName };
        /// <summary>
        /// Each instance starts with its own empty ComputedColumn rather than null.
        /// </summary>
        public ComputedColumn ComputedColumn { get; set; } = new ComputedColumn();
        public string FieldAlias { get { return _fieldAlias == null ? null : _fieldAlias.Trim(); } set { _fieldAlias = value; } }
        public string QuerySourceUniqueName
        {
            get 
            {
                // Uses the raw fields, so surrounding spaces survive here even though the
                // properties trim them. A non-empty alias wins over the source name, and that last
                // part has no angle brackets. Example: connection "Main", category "Sales", no
                // alias and source "Orders" give "<Main>.<Sales>.Orders".
                return "<" + _querySourceConnectionName + ">" + "." + "<" + _querySourceCategoryName + ">" + "." + (!string.IsNullOrEmpty(_querySourceAlias) ? _querySourceAlias : _querySourceName);                
            }
        }
        public string FieldUniqueName
        {
            get 
            {
                // Falls back to the trimmed Name when no alias is set. With alias "Amt" the
                // example above gives "<Main>.<Sales>.Orders.<Amt>".
                if (String.IsNullOrEmpty(_fieldAlias)) return QuerySourceUniqueName + "." + "<" + Name + ">";
                return QuerySourceUniqueName + "." + "<" + _fieldAlias + ">";
            }
        }

        #endregion
    }
}
