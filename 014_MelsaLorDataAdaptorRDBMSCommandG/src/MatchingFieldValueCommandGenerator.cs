/*
 * Restricts an existing query to rows whose fields match given value lists. The query is wrapped
 * as derived table T, with one IN clause per field joined by AND. Field names are bracketed with
 * ']' doubled, and values are written as SQL literals by FormatValue. Operator only holds a
 * ProjectionOperator, which GenerateCommand does not read.
 */
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MelsaLor.DataAdaptor.RDBMS.Constants;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public partial class MatchingFieldValueCommandGenerator
    {
        private ProjectionOperator projectionOperator;

        public ProjectionOperator Operator
        {
            get
            {
                return this.projectionOperator;
            }
            set
            {
                this.projectionOperator = value;
            }
        }

        /// <summary>
        /// Example: the query "SELECT * FROM X" with one entry Code holding 1 and "a" gives "SELECT
        /// * FROM (SELECT * FROM X) T WHERE [Code] IN (1, 'a') ".
        /// </summary>
        public string GenerateCommand(string query, System.Collections.Generic.List<FieldValues> fieldValues)
        {
            string returnQuery = query;
            string matchingFieldValueCommand = "SELECT * FROM ({0}) T WHERE {1}";
            StringBuilder conditionBlock = new StringBuilder();
            foreach (FieldValues fieldValue in fieldValues)
            {
                conditionBlock.AppendFormat("[{0}] IN ({1}) AND ", QuoteIdentifierPart(fieldValue.FieldName), string.Join(", ", fieldValue.Values.Select(x=> FormatValue(x)).ToArray()));
            }
            string condition = conditionBlock.ToString();
            // Cuts the final "AND " and leaves one trailing space. fieldValues must hold at least
            // one entry, because an empty list makes the start index negative and Remove throws.
            condition = condition.Remove(condition.Length - 4, 4);
            return string.Format(matchingFieldValueCommand, returnQuery, condition);
        }

        /// <summary>
        /// Writes one listed value as a SQL literal: NULL, a number as it is, anything else as a
        /// quoted string with its quotes doubled.
        /// </summary>
        private static string FormatValue(object value)
        {
            if (value == null || value is System.DBNull)
                return "NULL";
            // Booleans become 1 or 0.
            if (value is bool)
                return (bool)value ? "1" : "0";
            if (value is sbyte || value is byte || value is short || value is ushort || value is int || value is uint
                || value is long || value is ulong || value is float || value is double || value is decimal)
                return System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            // Date-times are quoted in the invariant yyyy-MM-dd HH:mm:ss.fff form, which keeps
            // milliseconds.
            if (value is System.DateTime)
                return "'" + ((System.DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "'";
            // Other values use ToString, so it's becomes 'it''s'.
            return "'" + value.ToString().Replace("'", "''") + "'";
        }

        /// <summary>
        /// Doubling ']' keeps a name such as a]b inside one bracketed identifier, written [a]]b]. A
        /// null name is returned unchanged.
        /// </summary>
        private static string QuoteIdentifierPart(string name)
        {
            return name == null ? name : name.Replace("]", "]]");
        }   
    }
}
