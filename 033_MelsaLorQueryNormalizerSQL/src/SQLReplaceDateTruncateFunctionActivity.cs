/*
 * Rewrites each date_trunc call, matched case-insensitively, so that its argument text becomes one
 * single-quoted string inside a lowercase date_trunc. The search resumes after each inserted text,
 * so a rewritten call is not visited again.
 */
using MelsaLor.Framework.Components.SequenceWorkflows;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.QueryNormalizer.Utility;
using System;

namespace MelsaLor.QueryNormalizer.SQL
{
    public class SQLReplaceDateTruncateFunctionActivity : SQLQueryNormalizerActivity
    {
        public override int Order { get { return 48; } }
        public override void Execute(QueryNormalizerContext context)
        {
            var query = context.Query;
            var concatStr = "date_trunc";
            var concatInd = query.IndexOf(concatStr, StringComparison.OrdinalIgnoreCase);
            while (concatInd >= 0)
            {
                var startInd = query.IndexOf("(", concatInd);
                var endInd = query.IndexOf(")", concatInd);
                var truncateParams = query.Substring(startInd + "(".Length, endInd - ")".Length - startInd);
                // E.g. DATE_TRUNC(month, d) becomes date_trunc('month, d'): all arguments end up
                // in one quoted string.
                var newValue = string.Format("date_trunc('{0}')", truncateParams);
                var oldValue = query.Substring(concatInd, endInd - concatInd + ")".Length);
                // Splices only this occurrence by position, unlike Replace, so identical calls
                // elsewhere are handled by later iterations.
                query = query.Substring(0, concatInd) + newValue + query.Substring(concatInd + oldValue.Length);
                concatInd = query.IndexOf(concatStr, concatInd + newValue.Length, StringComparison.OrdinalIgnoreCase);
            }

            context.Query = query;
        }
    }
}
