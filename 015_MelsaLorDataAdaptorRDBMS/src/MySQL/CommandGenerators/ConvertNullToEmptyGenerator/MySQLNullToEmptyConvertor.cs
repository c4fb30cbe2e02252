/*
 * Emits MySQL select-list fragments that replace NULL with an empty string, appending to and
 * returning the caller's StringBuilder so calls can be chained. With a QuerySourceField, the
 * field's Name is the wrapped expression; without one, the alias is both the expression and the
 * output name.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.ConvertNullToEmptyGenerator;
using MelsaLor.Framework.Models;
using System.Text;

namespace MelsaLor.DataAdaptor.RDBMS.MySQL.CommandGenerators.ConvertNullToEmptyGenerator
{
    public class MySQLNullToEmptyConvertor : NullToEmptyConvertor
    {
        public override StringBuilder GenerateSelectCommand(StringBuilder stringBuilder, string fieldAlias, QuerySourceField querySourceField = null)
        {
            if (querySourceField != null)
            {
                return stringBuilder.AppendFormat("ifnull({0}, '') AS {1}", querySourceField.Name,fieldAlias);
            }
            else
            {
                return stringBuilder.AppendFormat("ifnull({0}, '') AS {1}", fieldAlias, fieldAlias);
            }
        }
        public override StringBuilder GenerateSelectCommandFormat(StringBuilder stringBuilder, string fieldAlias, QuerySourceField querySourceField = null)
        {
            if (querySourceField != null)
            {
                // Example: Name "t.City" and alias "City" give "ifnull(t.City, '') AS `City`".
                return stringBuilder.AppendFormat("ifnull({0}, '') AS `{1}`", querySourceField.Name, fieldAlias);
            }
            else
            {
                return stringBuilder.AppendFormat("ifnull({0}, '') AS `{1}`", fieldAlias, fieldAlias);
            }
        }
    }
}
