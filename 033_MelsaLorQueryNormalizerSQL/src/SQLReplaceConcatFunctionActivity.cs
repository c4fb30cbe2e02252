/*
 * Rewrites each CONCAT( call in the query, matched case-sensitively, into its trimmed arguments
 * joined by the || operator. Each pass finds the first remaining CONCAT(, locates its closing
 * parenthesis with ConcatFunctionUtil, splits the arguments with GetConcatParams, and replaces
 * every identical copy of that call text at once.
 */
using MelsaLor.Framework.Components.SequenceWorkflows;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.QueryNormalizer.Utility;
using System.Text;

namespace MelsaLor.QueryNormalizer.SQL
{
    public class SQLReplaceConcatFunctionActivity : SQLQueryNormalizerActivity
    {
        public override int Order { get { return 8; } }

        public override void Execute(QueryNormalizerContext context)
        {
            var query = context.Query;
            var concatStr = "CONCAT(";

            var concatInd = query.IndexOf(concatStr);

            while (concatInd >= 0)
            {
                var startInd = query.IndexOf("(", concatInd);
                var endInd = ConcatFunctionUtil.FindMatchCloseIndex(query, startInd + "(".Length);
                // Takes the text after the open parenthesis up to, but not including, endInd,
                // which the oldValue length below also treats as the closing parenthesis' index.
                var concatFunc = query.Substring(startInd + "(".Length, endInd - ")".Length - startInd);

                var cocatParams = ConcatFunctionUtil.GetConcatParams(concatFunc);

                var sb = new StringBuilder();

                for (int index = 0; index < cocatParams.Count; index++)
                {
                    sb.Append(cocatParams[index].Trim());
                    // The separator goes only between arguments, so CONCAT(a, b) becomes a||b.
                    if (index < cocatParams.Count - 1)
                        sb.Append("||");
                }
                var newValue = sb.ToString();
                var oldValue = query.Substring(concatInd, endInd - concatInd + ")".Length);
                query = query.Replace(oldValue, newValue);

                // The search restarts from the beginning because Replace removed every copy of
                // this call; a CONCAT( nested in the arguments remains in newValue and is found
                // again.
                concatInd = query.IndexOf(concatStr);
            }

            context.Query = query;
        }
    }
}
