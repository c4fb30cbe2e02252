/*
 * Rewrites each CONCAT( call in the query as an Oracle || chain of quoted values, and repeats
 * until the text no longer contains CONCAT(.
 */
using System.Text;
using MelsaLor.Framework.Components.SequenceWorkflows;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.QueryNormalizer.Utility;

namespace MelsaLor.QueryNormalizer.Oracle
{
    public class OracleReplaceConcatFunctionActivity : OracleQueryNormalizerActivity
    {
        public OracleReplaceConcatFunctionActivity()
        {
        }

        public override int Order => 8;

        public override void Execute(QueryNormalizerContext context)
        {
            var sql = context.Query;

            var start = 0;
            const string pattern = "CONCAT(";
            // The search is case-sensitive, so lower-case concat( is left alone.
            start = sql.IndexOf(pattern);

            while (start >= 0)
            {
                var firstBracketIndex = sql.IndexOf("(", start);
                // ConcatFunctionUtil finds the closing bracket and splits the text between the
                // brackets into a list.
                var lastBracketIndex = ConcatFunctionUtil.FindMatchCloseIndex(sql, firstBracketIndex + 2);
                var concatParams = sql.Substring(firstBracketIndex + 1, lastBracketIndex - 1 - firstBracketIndex);
                var concatParamLst = ConcatFunctionUtil.GetConcatParams(concatParams);
                var builder = new StringBuilder();
                // Takes entries 2, 4, 6 and so on, trimming each and wrapping it in single quotes;
                // with five entries the result is 'e2' || 'e4'.
                for (var i = 2; i < concatParamLst.Count; i = i + 2)
                {
                    builder.Append("'" + concatParamLst[i].Trim() + "'");
                    if (i < concatParamLst.Count - 2)
                        builder.Append(" || ");
                }

                var newConcatSyntax = builder.ToString();
                var oldConcatSyntax = sql.Substring(start, lastBracketIndex - start + 1);
                // Every identical copy of the call is replaced at once, and the search starts
                // again from the beginning of the rewritten text.
                sql = sql.Replace(oldConcatSyntax, newConcatSyntax);
                start = sql.IndexOf(pattern);
            }

            context.Query = sql;
        }
    }
}
