using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;
using MelsaLor.SystemRepository.RDBMS.Paging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// The command text shared by every dialect, written in plain ANSI SQL with quoted identifiers
    /// and @-parameters. Tables are named as the models' [Entity] attributes name them; a dialect
    /// overrides the quoting, the parameter marker, its paging builders and the few commands that
    /// need its own syntax.
    /// </summary>
    public abstract partial class QueryCommandBase : IQueryCommand
    {
        #region Dialect hooks

        /// <summary>
        /// Identifier quote character; MySQL uses a backtick.
        /// </summary>
        protected virtual string Quote
        {
            get { return "\""; }
        }

        /// <summary>
        /// Prefix of a Unicode string literal.
        /// </summary>
        protected virtual string SqlUnicodeString
        {
            get { return "N"; }
        }

        /// <summary>
        /// Comparison of a long text column with the @Parameters value.
        /// </summary>
        protected virtual string ComparePartern
        {
            get { return "{0} = " + FormatParam("Parameters"); }
        }

        protected virtual string FormatParam(string paramName)
        {
            return "@" + paramName;
        }

        protected virtual string FormatDate(string value)
        {
            return string.Format("'{0}'", (value ?? string.Empty).Replace("'", "''"));
        }

        protected virtual string GenerateDateTimeWithTimestampOffset(string table, string column, decimal timestampOffset)
        {
            return string.Format("DATEADD(HOUR, {2}, {0}.{1})", table, column, timestampOffset);
        }

        protected abstract IPagingBuilder QuerySourcePagingBuilderItem { get; }
        protected abstract IPagingBuilder RelationshipPagingBuilderItem { get; }
        protected abstract IPagingBuilder ReportPagingBuilderItem { get; }
        protected abstract IPagingBuilder ReportHistoryPagingBuilderItem { get; }
        protected abstract IPagingBuilder SubscriptionPagingBuilderItem { get; }
        protected abstract IPagingBuilder ReportDefinitionPagingBuilderItem { get; }
        protected abstract IPagingBuilder UserPagingBuilderItem { get; }
        protected abstract IPagingBuilder SystemSchedulingPagingBuilderItem { get; }
        protected abstract IPagingBuilder UserDetailPagingBuilderItem { get; }
        protected abstract IPagingBuilder ImportHistoryPagingBuilderItem { get; }

        /// <summary>
        /// The condition GetCitiesInfo/GetPostalCodeInfo add for one search key.
        /// </summary>
        protected virtual string GetCitiesInfoBySearchKey(string searchKey, List<string> searchValues)
        {
            return string.Format(" AND {0}", CustomizeFilterInCondition(searchKey, searchValues, "IN"));
        }

        /// <summary>
        /// The table a logical name (an [Entity] name such as "TelteraReport") stands under in
        /// this dialect's schema; the base keeps the logical name.
        /// </summary>
        protected virtual string TableName(string logicalName)
        {
            return logicalName;
        }

        /// <summary>
        /// The quoted table of a logical name.
        /// </summary>
        protected string T(string logicalName)
        {
            return Q(TableName(logicalName));
        }

        /// <summary>
        /// Quotes one identifier.
        /// </summary>
        protected string Q(string name)
        {
            return Quote + name + Quote;
        }

        #endregion

        #region Entity mapping

        /// <summary>
        /// The table of an entity type: its [Entity] name, else the class name.
        /// </summary>
        protected string TableOf<T>() where T : Entity
        {
            return TableOf(typeof(T));
        }

        protected string TableOf(Type type)
        {
            var attribute = type.GetCustomAttribute<EntityAttribute>(true);
            return TableName(attribute != null ? attribute.Name : type.Name);
        }

        /// <summary>
        /// The stored members of an entity type: property name and column name.
        /// </summary>
        protected List<KeyValuePair<string, string>> ColumnsOf<T>() where T : Entity
        {
            return typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Select(p => new { Property = p, Member = p.GetCustomAttribute<EntityMemberAttribute>(true) })
                .Where(x => x.Member != null)
                .Select(x => new KeyValuePair<string, string>(x.Property.Name, string.IsNullOrEmpty(x.Member.ColumnName) ? x.Property.Name : x.Member.ColumnName))
                .GroupBy(x => x.Key).Select(g => g.First())
                .ToList();
        }

        protected string KeyColumnOf<T>() where T : Entity
        {
            var key = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(p => p.GetCustomAttribute<EntityKeyAttribute>(true) != null);
            return key != null ? ColumnOf<T>(key.Name) : "Id";
        }

        /// <summary>
        /// The column of a member, given its property or column name.
        /// </summary>
        protected string ColumnOf<T>(string fieldName) where T : Entity
        {
            var column = ColumnsOf<T>().FirstOrDefault(c => c.Key.Equals(fieldName, StringComparison.OrdinalIgnoreCase) || c.Value.Equals(fieldName, StringComparison.OrdinalIgnoreCase));
            return column.Value ?? fieldName;
        }

        private string SelectList<T>(IEnumerable<KeyValuePair<string, string>> columns) where T : Entity
        {
            return string.Join(", ", columns.Select(c => c.Key == c.Value ? Q(c.Value) : string.Format("{0} AS {1}", Q(c.Value), Q(c.Key))));
        }

        #endregion

        #region Generic entity commands

        public virtual string GenerateSelectAllQuery<T>(bool includedDeleted = false) where T : Entity
        {
            return string.Format("SELECT {0} FROM {1}", SelectList<T>(ColumnsOf<T>()), Q(TableOf<T>()));
        }

        public virtual string GenerateSelectQuery<T>() where T : Entity
        {
            return string.Format("{0} WHERE {1} = {2}", GenerateSelectAllQuery<T>(), Q(KeyColumnOf<T>()), FormatParam("Id"));
        }

        public virtual string GenerateSelectColumnsQuery<T>(List<string> columnNames, bool includedDeleted = false) where T : Entity
        {
            var columns = ColumnsOf<T>().Where(c => columnNames.Any(n => n.Equals(c.Key, StringComparison.OrdinalIgnoreCase)));
            return string.Format("SELECT {0} FROM {1}", SelectList<T>(columns), Q(TableOf<T>()));
        }

        public virtual string GenerateSelectByFieldQuery<T>(string fieldName, object value = null, bool includedDeleted = false) where T : Entity
        {
            return string.Format("{0} WHERE {1} = {2}", GenerateSelectAllQuery<T>(includedDeleted), Q(ColumnOf<T>(fieldName)), FormatParam("Value"));
        }

        public virtual string GenerateSelectColumnsByFieldQuery<T>(List<string> columnNames, string fieldName, object value = null, bool includedDeleted = false) where T : Entity
        {
            return string.Format("{0} WHERE {1} = {2}", GenerateSelectColumnsQuery<T>(columnNames, includedDeleted), Q(ColumnOf<T>(fieldName)), FormatParam("Value"));
        }

        public virtual string GenerateSelectByFieldQueryWithCondition<T>(string fieldName, string fieldInCondition, List<object> valuesForCondition, object value = null, bool includedDeleted = false) where T : Entity
        {
            return string.Format("{0} AND {1}", GenerateSelectByFieldQuery<T>(fieldName, value, includedDeleted), CustomizeFilterInCondition(Q(ColumnOf<T>(fieldInCondition)), valuesForCondition));
        }

        public virtual string GenerateInsertQuery<T>() where T : Entity
        {
            var columns = ColumnsOf<T>();
            return string.Format("INSERT INTO {0} ({1}) VALUES ({2})", Q(TableOf<T>()),
                string.Join(", ", columns.Select(c => Q(c.Value))),
                string.Join(", ", columns.Select(c => FormatParam(c.Key))));
        }

        /// <summary>
        /// The models carry no version or deleted-flag column, so a delete removes the row.
        /// </summary>
        public virtual string GenerateDeleteQuery<T>(bool ignoreConcurrent = false, bool hardDelete = false) where T : Entity
        {
            return string.Format("DELETE FROM {0} WHERE {1} = {2}", Q(TableOf<T>()), Q(KeyColumnOf<T>()), FormatParam("Id"));
        }

        public virtual string GenerateDeleteByFieldQuery<T>(string fieldName, object value = null, bool ignoreConcurrent = false, bool hardDelete = false) where T : Entity
        {
            return string.Format("DELETE FROM {0} WHERE {1} = {2}", Q(TableOf<T>()), Q(ColumnOf<T>(fieldName)), FormatParam(fieldName));
        }

        public virtual string GenerateUpdateQuery<T>(bool ignoreConcurrent = false, bool increaseVersion = true) where T : Entity
        {
            var key = KeyColumnOf<T>();
            var columns = ColumnsOf<T>().Where(c => c.Value != key && c.Key != "Created" && c.Key != "CreatedBy");
            return string.Format("UPDATE {0} SET {1} WHERE {2} = {3}", Q(TableOf<T>()),
                string.Join(", ", columns.Select(c => string.Format("{0} = {1}", Q(c.Value), FormatParam(c.Key)))),
                Q(key), FormatParam("Id"));
        }

        #endregion

        #region Conditions

        /// <summary>
        /// "field IN (v1, v2)": values are written as literals (strings quoted, quotes doubled);
        /// an empty list gives a condition that matches nothing (or everything for NOT IN).
        /// </summary>
        public virtual string CustomizeFilterInCondition<T>(string fieldName, List<T> ids, string operatorName = "IN")
        {
            if (ids == null || ids.Count == 0)
            {
                return string.Equals(operatorName, "NOT IN", StringComparison.OrdinalIgnoreCase) ? "1 = 1" : "1 = 0";
            }

            return string.Format("{0} {1} ({2})", fieldName, operatorName, string.Join(", ", ids.Select(Literal)));
        }

        public virtual string CustomizeFilterNotInCondition<T>(string fieldName, List<T> ids)
        {
            return CustomizeFilterInCondition(fieldName, ids, "NOT IN");
        }

        /// <summary>
        /// A value written into command text: numbers and booleans as they are, everything else
        /// as a quoted string.
        /// </summary>
        protected string Literal<T>(T value)
        {
            object v = value;
            if (v == null) return "NULL";
            if (v is bool) return BooleanLiteral((bool)v);
            if (v is int || v is long || v is short || v is decimal || v is double || v is float || v is byte) return Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
            if (v is Enum) return Convert.ToInt32(v).ToString();
            return "'" + v.ToString().Replace("'", "''") + "'";
        }

        /// <summary>
        /// A boolean written into command text; PostgreSQL has a boolean type of its own.
        /// </summary>
        protected virtual string BooleanLiteral(bool value)
        {
            return value ? "1" : "0";
        }

        #endregion
    }
}
