/*
 * Builds case-insensitive PostgreSQL ILIKE and NOT ILIKE patterns, doubling single quotes in the
 * value before it is placed inside the quoted literal.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.PostgreSQL.CommandGenerators.FilterGenerators
{
    public class PostgreSQLStringFilterGenerator : StringFilterGenerator
    {
        public PostgreSQLStringFilterGenerator() 
        {
        }

        public override string Like(string value, string fieldName)
        {
            // Wildcards on both sides match the value anywhere; a null value formats as empty,
            // giving ILIKE '%%'.
            return string.Format("{0} ILIKE \'%{1}%\'", fieldName, EscapeLiteral(value));
        }

        public override string BeginsWith(string value, string fieldName)
        {
            return string.Format("{0} ILIKE \'{1}%\'", fieldName, EscapeLiteral(value));
        }

        public override string EndsWith(string value, string fieldName)
        {
            return string.Format("{0} ILIKE \'%{1}\'", fieldName, EscapeLiteral(value));
        }

        public override string NotLike(string value, string fieldName)
        {
            return string.Format("{0} NOT ILIKE \'%{1}%\'", fieldName, EscapeLiteral(value));
        }

        /// <summary>
        /// Doubling quotes turns O'Brien into O''Brien; percent and underscore in the value are
        /// left as they are, so they act as wildcards.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? null : value.Replace("\'", "\'\'");
        }
    }
}
