/*
 * Passes the query through InsertEscapePipeUtils.InsertEscapePipeWithLowerFunction and stores the
 * result back on the context, with Order 4.
 */
using MelsaLor.Framework.Components.SequenceWorkflows;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.QueryNormalizer.Utility;

namespace MelsaLor.QueryNormalizer.Oracle
{
    public class OracleInsertEscapePipeActivity : OracleQueryNormalizerActivity
    {
        public OracleInsertEscapePipeActivity()
        {
        }

        public override int Order => 4;

        public override void Execute(QueryNormalizerContext context)
        {
            // Reads and writes context.Query in one step, so this activity keeps no state of its
            // own.
            context.Query = InsertEscapePipeUtils.InsertEscapePipeWithLowerFunction(context.Query);
        }
    }
}
