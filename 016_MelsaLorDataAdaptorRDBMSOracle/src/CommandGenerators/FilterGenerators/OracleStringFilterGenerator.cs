/*
 * Builds Oracle string filters as REGEXP_LIKE conditions, anchoring the pattern with ^ for
 * begins-with and $ for ends-with. Each value first passes through QuoteLiteral so it fits inside
 * a single-quoted SQL literal.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators;
using System;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle.CommandGenerators.FilterGenerators
{
    public class OracleStringFilterGenerator : StringFilterGenerator
    {
        public override string Like(string value, string fieldName)
        {
            return String.Format("(REGEXP_LIKE ({0}, '{1}'))", fieldName, QuoteLiteral(value));
        }

        public override string BeginsWith(string value, string fieldName)
        {
            return String.Format("(REGEXP_LIKE ({0}, '^{1}'))", fieldName, QuoteLiteral(value));
        }

        public override string EndsWith(string value, string fieldName)
        {
            return String.Format("(REGEXP_LIKE ({0}, '{1}$'))", fieldName, QuoteLiteral(value));
        }

        public override string NotLike(string value, string fieldName)
        {
            return String.Format("(NOT REGEXP_LIKE ({0}, '{1}'))", fieldName, QuoteLiteral(value));
        }

        /// <summary>
        /// Doubles single quotes: O'Brien with field NAME in BeginsWith gives (REGEXP_LIKE (NAME,
        /// '^O''Brien')). A null value stays null, which String.Format renders as empty.
        /// </summary>
        private static string QuoteLiteral(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
    }
}
