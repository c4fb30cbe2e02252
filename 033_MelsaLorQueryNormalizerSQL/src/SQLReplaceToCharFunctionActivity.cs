/*
 * Replaces each extract( call, matched case-insensitively, with a TO_CHAR call holding the quoted
 * text between the opening parenthesis and the first following space. The call is taken to end at
 * the first ) after its start, and every identical copy is replaced at once before searching again
 * from the beginning.
 */
using MelsaLor.Framework.Components.SequenceWorkflows;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.QueryNormalizer.Utility;
using System;

namespace MelsaLor.QueryNormalizer.SQL
{
    public class SQLReplaceToCharFunctionActivity : SQLQueryNormalizerActivity
    {
        public override int Order
        {
            get
            {
                return 80;
            }
        }

        public override void Execute(QueryNormalizerContext context)
        {
            var query = context.Query;
            var concatStr = "extract(";
            var concatInd = query.IndexOf(concatStr, StringComparison.OrdinalIgnoreCase);
            while (concatInd >= 0)
            {
                var startInd = query.IndexOf("(", concatInd);
                var endInd = query.IndexOf(")", concatInd);
                var fromInd = query.IndexOf(" ", concatInd);
                // E.g. EXTRACT(YEAR FROM d): the first space follows YEAR, so the whole call
                // becomes TO_CHAR('YEAR').
                var extractType = query.Substring(startInd + "(".Length, fromInd - "(".Length - startInd);
                var newValue = string.Format("TO_CHAR('{0}')", extractType);
                var oldValue = query.Substring(concatInd, endInd - concatInd + ")".Length);
                query = query.Replace(oldValue, newValue);

                // Searching from the start again works because Replace has already removed every
                // copy of the matched call text.
                concatInd = query.IndexOf(concatStr, StringComparison.OrdinalIgnoreCase);
            }

            context.Query = query;
        }
    }
}
