/*
 * Strips surrounding whitespace and trailing semicolons from the query, unless the trimmed query
 * is a BEGIN EXECUTE IMMEDIATE '...' ; END; block, which then stays exactly as it was.
 */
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
            var trimmed = query.Trim();
            // E.g. " SELECT 1 ;; " becomes "SELECT 1"; the second Trim removes spaces left in
            // front of the semicolons.
            var result = trimmed.TrimEnd(trimChars).Trim();

            if (!trimmed.StartsWith("BEGIN EXECUTE IMMEDIATE '", StringComparison.Ordinal)
                || !trimmed.EndsWith("' ; END;", StringComparison.Ordinal))
            {
                context.Query = result;
            }
        }
    }
}
