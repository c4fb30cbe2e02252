/*
 * Runs in the PostgreSQL normalizer sequence with Order 4, passing the query through the same two
 * pipe-escaping helpers as MySQL.
 */
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.QueryNormalizer.Utility;

namespace MelsaLor.QueryNormalizer.PostgreSQL
{
    public class PostgreSQLInsertEscapePipeActivity : PostgreSQLQueryNormalizerActivity
    {
        public override int Order { get { return 4; } }

        public override void Execute(QueryNormalizerContext context)
        {
            context.Query = InsertEscapePipeUtils.InsertEscapePipe(context.Query);
            // Works on the text the previous line has already rewritten, so the two helpers apply
            // one after the other.
            context.Query = InsertEscapePipeUtils.InsertEscapePipeWithLowerFunction(context.Query);
        }
    }
}
