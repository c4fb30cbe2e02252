using System;

namespace MelsaLor.Framework.Utility
{
    /// <summary>
    /// Builds the restrictions array for database metadata queries. What each slot means depends on
    /// the schema collection being queried.
    /// </summary>
    public class SchemaRestrictionsBuilder
    {
        private readonly string[] _restrictions;
        private bool _usedMySql;

        public SchemaRestrictionsBuilder(bool usedMySql = false)
        {
            // There are eight slots. Any slot that is never set stays null.
            _restrictions = new string[8];
            UsedMySql = usedMySql;
        }

        private bool UsedMySql
        {
            get { return _usedMySql; }
            set
            {
                _usedMySql = value;
            }
        }

        /// <summary>
        /// Database name
        /// </summary>
        /// <param name="catalog"></param>
        /// <returns></returns>
        public SchemaRestrictionsBuilder Catelog(string catalog)
        {
            // GetSqlValue converts the value differently depending on UsedMySql.
            _restrictions[0] = catalog.GetSqlValue(UsedMySql);
            return this;
        }

        /// <summary>
        /// Schema name
        /// </summary>
        /// <param name="owner"></param>
        /// <returns></returns>
        public SchemaRestrictionsBuilder Owner(string owner)
        {
            // Owner and TableSchema write the same slot 1, so the later call wins.
            _restrictions[1] = owner.GetSqlValue(UsedMySql);
            return this;
        }

        /// <summary>
        /// Schema name
        /// </summary>
        /// <param name="tableSchema"></param>
        /// <returns></returns>
        public SchemaRestrictionsBuilder TableSchema(string tableSchema)
        {
            _restrictions[1] = tableSchema.GetSqlValue(UsedMySql);
            return this;
        }

        /// <summary>
        /// Table name 
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public SchemaRestrictionsBuilder Table(string table)
        {
            // Table and Name share slot 2, so the later call wins.
            _restrictions[2] = table.GetSqlValue(UsedMySql);
            return this;
        }

        /// <summary>
        /// the name of the catalog, schema, table or view that the stored procedure belongs to
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public SchemaRestrictionsBuilder Name(string name)
        {
            _restrictions[2] = name.GetSqlValue(UsedMySql);
            return this;
        }

        /// <summary>
        /// the type of table or view
        /// </summary>
        /// <param name="tableType"></param>
        /// <returns></returns>
        public SchemaRestrictionsBuilder TableType(string tableType)
        {
            _restrictions[3] = tableType.GetSqlValue(UsedMySql);
            return this;
        }

        /// <summary>
        /// the column to get schema information from
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        public SchemaRestrictionsBuilder Column(string column)
        {
            // Slots 4 and 5 have no setter and always stay null.
            _restrictions[6] = column.GetSqlValue(UsedMySql);
            return this;
        }

        /// <summary>
        /// the type to which the statistic or index statistic applies
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public SchemaRestrictionsBuilder Type(string type)
        {
            _restrictions[7] = type.GetSqlValue(UsedMySql);
            return this;
        }

        public string[] Build()
        {
            // This returns the internal array, so setter calls after Build change the array that
            // was already handed out.
            return _restrictions;
        }
    }

}
