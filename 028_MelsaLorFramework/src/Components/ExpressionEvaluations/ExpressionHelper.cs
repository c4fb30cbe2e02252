using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace MelsaLor.Framework.Components.ExpressionEvaluations
{
    /// <summary>
    /// Finds aggregated expressions, such as Sum([..]) or Count(...), in report part content.
    /// </summary>
    public static class ExpressionHelper
    {
        private static readonly Regex AggregateStart = new Regex(@"\b(SUM|AVG|AVERAGE|COUNT|MIN|MAX|MINIMUM|MAXIMUM)\s*\(", RegexOptions.IgnoreCase);

        /// <summary>
        /// Returns each distinct aggregated expression in the content, from its function name to
        /// its balanced closing parenthesis; an unclosed one is not returned.
        /// </summary>
        public static List<string> FetchAggregateExpression(string content)
        {
            var expressions = new List<string>();
            if (string.IsNullOrEmpty(content)) return expressions;

            var position = 0;
            Match match;
            while (position < content.Length && (match = AggregateStart.Match(content, position)).Success)
            {
                var depth = 0;
                var end = -1;
                for (var i = match.Index + match.Length - 1; i < content.Length; i++)
                {
                    if (content[i] == '(') depth++;
                    else if (content[i] == ')' && --depth == 0) { end = i; break; }
                }
                if (end < 0) break;

                var expression = content.Substring(match.Index, end - match.Index + 1);
                if (!expressions.Contains(expression)) expressions.Add(expression);
                position = end + 1;
            }
            return expressions;
        }
    }
}
