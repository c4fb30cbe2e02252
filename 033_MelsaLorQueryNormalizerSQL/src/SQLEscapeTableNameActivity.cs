/*
 * Rewrites schema and table brackets in the context's query with ordinal, case-sensitive text
 * replacement, then stores the result back.
 */
using MelsaLor.Framework.Components.SequenceWorkflows;
using MelsaLor.Framework.Models.Contexts;

namespace MelsaLor.QueryNormalizer.SQL
{
    public class SQLEscapeTableNameActivity : SQLQueryNormalizerActivity
    {
        public override int Order { get { return 0; } }

        public override void Execute(QueryNormalizerContext context)
        {
            //[dbo].[Table] to "dbo".[Table]
            //[TABLE] to [Table]
            var query = context.Query;
            query = query.Replace(@"[dbo].[", @"""dbo"".[");
            // Only the exact uppercase [TABLE] matches; [table] or [tAble] stay as they are.
            query = query.Replace(@"[TABLE]", @"[Table]");
            context.Query = query;
        }
    }
}
