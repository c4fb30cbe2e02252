using System.Text.RegularExpressions;
using MelsaLor.Framework.Models.Contexts;

namespace MelsaLor.QueryNormalizer.MySQL
{
    /// <summary>
    /// [dbo].[Table] and "alias" to `dbo`.`Table` and `alias`; text in single quotes is left as it is.
    /// </summary>
    public class MySQLEscapeTableNameActivity : MySQLQueryNormalizerActivity
    {
        public override int Order { get { return 0; } }

        public override void Execute(QueryNormalizerContext context)
        {
            context.Query = Regex.Replace(context.Query, "('(?:[^']|'')*')|\\[([^\\]]*)\\]|\"([^\"]*)\"", m =>
                m.Groups[1].Success ? m.Value : "`" + (m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value) + "`");
        }
    }
}
