/*
 * Converts @ parameter markers to Oracle : markers, skipping any @ that lies inside a single- or
 * double-quoted span or directly follows @ or :.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using MelsaLor.Framework.Components.SequenceWorkflows;
using MelsaLor.Framework.Models.Contexts;

namespace MelsaLor.QueryNormalizer.Oracle
{
    public class OracleReplaceParameterSignActivity : OracleQueryNormalizerActivity
    {
        /// <summary>
        /// Same quote pattern as the one GetQuoteCollection uses.
        /// </summary>
        protected const string QuotePattern = "('[^']*')|(\"[^\"]*\")";

        public OracleReplaceParameterSignActivity()
        {
        }

        public override int Order => 80;

        public override void Execute(QueryNormalizerContext context)
        {
            var builder = new StringBuilder(context.Query);
            var collection = GetQuoteCollection(context.Query);
            // Matches come from the original query, and each swap keeps the length, so their
            // indexes stay valid in the builder; for @@x only the first @ changes, giving :@x.
            foreach (Match match in Regex.Matches(context.Query, "(?<!@|:)@"))
            {
                if (!this.IsInQuote(match, collection))
                {
                    builder = builder.Replace("@", ":", match.Index, 1);
                }
            }

            context.Query = builder.ToString();
        }

        /// <summary>
        /// True when the match lies wholly inside one quoted span; spans are plain quote pairs with
        /// no escape handling.
        /// </summary>
        protected bool IsInQuote(Match match, MatchCollection quoteCollection)
        {
            if (quoteCollection.Count == 0)
                return false;

            foreach (Match quoteMatch in quoteCollection)
            {
                if (match.Index >= quoteMatch.Index
                    && match.Index + match.Length <= quoteMatch.Index + quoteMatch.Length)
                {
                    return true;
                }
            }

            return false;
        }

        protected MatchCollection GetQuoteCollection(string expression)
        {
            return Regex.Matches(expression, "('[^']*')|(\"[^\"]*\")");
        }
    }
}
