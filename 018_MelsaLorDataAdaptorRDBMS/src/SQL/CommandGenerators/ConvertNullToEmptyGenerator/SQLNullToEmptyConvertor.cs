/*
 * Appends SQL CASE expressions to a caller's StringBuilder so that a null column reads as an empty
 * string under a given alias. The two methods differ only in whether the alias is bracketed.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.ConvertNullToEmptyGenerator;
using MelsaLor.Framework.Models;
using System.Text;

namespace MelsaLor.DataAdaptor.RDBMS.SQL.CommandGenerators.ConvertNullToEmptyGenerator
{
    public class SQLNullToEmptyConvertor : NullToEmptyConvertor
    {
        /// <summary>{0}: the value, {1}: the alias; a null value reads as an empty string.</summary>
        private const string SELECT_CASE_EMPTY_STR = "CASE WHEN {0} IS NULL THEN '' ELSE {0} END AS {1}";
        /// <summary>As SELECT_CASE_EMPTY_STR, with the alias in brackets so it may hold spaces or reserved words.</summary>
        private const string SELECT_CASE_EMPTY_FORMAT_STR = "CASE WHEN {0} IS NULL THEN '' ELSE {0} END AS [{1}]";

        public SQLNullToEmptyConvertor() { }

        /// <summary>
        /// Appends to the given builder and returns that same builder for chaining. Without a
        /// source field, the alias serves as both value and alias, so alias City gives "CASE WHEN
        /// City IS NULL THEN '' ELSE City END AS City".
        /// </summary>
        public override StringBuilder GenerateSelectCommand(StringBuilder stringBuilder, string fieldAlias, QuerySourceField querySourceField = null)
        {
            if (querySourceField != null) return stringBuilder.AppendFormat(SELECT_CASE_EMPTY_STR, querySourceField.Name, fieldAlias);
            return stringBuilder.AppendFormat(SELECT_CASE_EMPTY_STR, fieldAlias, fieldAlias);
        }

        /// <summary>
        /// With a source field named Amt and alias Total, this gives "CASE WHEN Amt IS NULL THEN ''
        /// ELSE Amt END AS [Total]".
        /// </summary>
        public override StringBuilder GenerateSelectCommandFormat(StringBuilder stringBuilder, string fieldAlias, QuerySourceField querySourceField = null)
        {
            if (querySourceField != null) return stringBuilder.AppendFormat(SELECT_CASE_EMPTY_FORMAT_STR, querySourceField.Name, fieldAlias);
            return stringBuilder.AppendFormat(SELECT_CASE_EMPTY_FORMAT_STR, fieldAlias, fieldAlias);
        }
    }
}
