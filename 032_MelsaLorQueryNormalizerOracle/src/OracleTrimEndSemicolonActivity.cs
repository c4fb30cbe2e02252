using System;
using MelsaLor.Framework.Components.SequenceWorkflows;
using MelsaLor.Framework.Models.Contexts;

namespace MelsaLor.QueryNormalizer.Oracle
{
    public class OracleTrimEndSemicolonActivity : OracleQueryNormalizerActivity
    {
        public OracleTrimEndSemicolonActivity()
        {
        }

        public override int Order => 100;

        public override void Execute(QueryNormalizerContext context)
        {
            var query = context.Query;
            var trimChars = new[] {';'};
            var result = query.TrimEnd(trimChars).Trim();

            if (!result.StartsWith("BEGIN EXECUTE IMMEDIATE '", StringComparison.Ordinal)
                || !result.EndsWith("' ; END;", StringComparison.Ordinal))
            {
                context.Query = result;
            }
        }
    }
}
