/*
 * Describes a query source with its category and connection, trimming most strings on read. Load
 * fills an instance from a row given as a name-to-value dictionary, matching each key to a
 * property name by reflection and converting the value to that property's type.
 */
using System;

namespace MelsaLor.Framework.Models
{
    public class QuerySourceInfo
    {
        #region Fields

        private string _queryResourceName;
        private string _querySourceAlias;
        private string _queryResourceCategoryName;
        private string _connectionString;

        #endregion

        #region Constructors 
       
        public QuerySourceInfo()
        {

        }

        #endregion

        #region Proprties 

        public Guid Id { get; set; }
        public string Name { get { return _queryResourceName == null ? null : _queryResourceName.Trim(); } set { _queryResourceName = value; } }
        public string Alias { get { return _querySourceAlias == null ? null : _querySourceAlias.Trim(); } set { _querySourceAlias = value; } }
        public string Category { get { return _queryResourceCategoryName == null ? null : _queryResourceCategoryName.Trim(); } set { _queryResourceCategoryName = value; } }
        public Guid ServerTypeId { get; set; }
        public Guid ConnectionStringId { get; set; }
        public string ConnectionString { get { return _connectionString == null ? null : _connectionString.Trim(); } set { _connectionString = value; } }
        /// <summary>
        /// Unlike the other strings, ConnectionName and QuerySourceCategoryName are returned
        /// untrimmed.
        /// </summary>
        public string ConnectionName { get; set; }
        public string QuerySourceCategoryName { get; set; }

        #endregion
    
        /// <summary>
        /// Fills the properties from an untyped query row (column name to value); columns without a
        /// property of that name are skipped.
        /// </summary>
        public QuerySourceInfo Load(object row)
        {
            var values = row as System.Collections.Generic.IDictionary<string, object>;
            // Any other row type leaves the instance unchanged instead of failing.
            if (values == null)
            {
                return this;
            }
            foreach (var pair in values)
            {
                // Matching is case-sensitive and finds public properties only, so a column "name"
                // does not set Name.
                var property = GetType().GetProperty(pair.Key);
                // Null and DBNull values skip the property, keeping its current value rather than
                // clearing it.
                if (property != null && property.CanWrite && pair.Value != null && pair.Value != DBNull.Value)
                {
                    var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    // Guid properties accept a Guid or its text form. Guid.Parse throws on other
                    // text, and Convert.ChangeType throws on values it cannot convert, which stops
                    // the load part-way with earlier properties already set.
                    property.SetValue(this, type == typeof(Guid) ? (pair.Value is Guid ? pair.Value : Guid.Parse(pair.Value.ToString())) : Convert.ChangeType(pair.Value, type));
                }
            }
            return this;
        }
    }
}
