using System.Text.RegularExpressions;
using MelsaLor.Framework.Models.Contexts;

namespace MelsaLor.QueryNormalizer.PostgreSQL
{
    /// <summary>
    /// [dbo].[Table] to "dbo"."Table"; text in single quotes is left as it is.
    /// </summary>
    public class PostgreSQLEscapeTableNameActivity : PostgreSQLQueryNormalizerActivity
    {
        public override int Order { get { return 0; } }

        public override void Execute(QueryNormalizerContext context)
        {
            context.Query = Regex.Replace(context.Query, "('(?:[^']|'')*')|\\[([^\\]]*)\\]", m =>
                m.Groups[1].Success ? m.Value : "\"" + m.Groups[2].Value + "\"");
        }
    }
}
