/*
 * Wraps a column in Oracle NVL with an empty-string fallback for SELECT lists. The column
 * expression is the source field's Name when a field is given, otherwise the alias itself. The
 * Format variant also adds a quoted alias, so Name ORDERS.CUST with alias Customer gives
 * NVL(ORDERS.CUST, '') AS "Customer".
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.ConvertNullToEmptyGenerator;
using MelsaLor.Framework.Models;
using System.Text;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle.CommandGenerators.ConvertNullToEmptyGenerator
{
    public class OracleNullToEmptyConvertor : NullToEmptyConvertor
    {
        public override StringBuilder GenerateSelectCommand(StringBuilder stringBuilder, string fieldAlias, QuerySourceField querySourceField = null)
        {
            if (querySourceField != null)
                return stringBuilder.AppendFormat("NVL({0}, '')", querySourceField.Name, fieldAlias);
            return stringBuilder.AppendFormat("NVL({0}, '')", fieldAlias, fieldAlias);
        }

        public override StringBuilder GenerateSelectCommandFormat(StringBuilder stringBuilder, string fieldAlias, QuerySourceField querySourceField = null)
        {
            if (querySourceField != null)
                return stringBuilder.AppendFormat("NVL({0}, '') AS \"{1}\"", querySourceField.Name, fieldAlias);
            return stringBuilder.AppendFormat("NVL({0}, '') AS \"{1}\"", fieldAlias, fieldAlias);
        }
    }
}
