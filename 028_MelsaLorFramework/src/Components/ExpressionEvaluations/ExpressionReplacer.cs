using MelsaLor.Framework.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace MelsaLor.Framework.Components.ExpressionEvaluations
{
    public class ExpressionReplacer
    {
        /// <summary>
        /// Index in this list equals the number of dots in a block: 0 dots uses OneBlockReplacer,
        /// up to 3 dots FourBlockReplacer.
        /// </summary>
        private static List<BlockReplacer> blockReplacers;
        private string _expression;
        private bool _notContainSpace;
        private string _result;

        static ExpressionReplacer()
        {
            // This order must stay the same, since Replace indexes the list by dot count.
            blockReplacers = new List<BlockReplacer>();
            blockReplacers.Add(new OneBlockReplacer());
            blockReplacers.Add(new TwoBlockReplacer());
            blockReplacers.Add(new ThreeBlockReplacer());
            blockReplacers.Add(new FourBlockReplacer());
        }
        public ExpressionReplacer(string expression)
        {
            SetExpression(expression);
        }
        public ExpressionReplacer(string expression, bool notContainSpace)
        {
            SetExpression(expression);
            NotContainSpace = notContainSpace;
        }

        public string Expression { get { return _expression; } set { _expression = value; } }
        public bool NotContainSpace { get { return _notContainSpace; } set { _notContainSpace = value; } }
        /// <summary>
        /// Trimmed on read, which strips the padding spaces added by BlockReplacer.Replace.
        /// </summary>
        public string Result { get { return _result.Trim(); } set { _result = value; } }

        public void SetExpression(string expression)
        {
            this.Expression = expression;
            this.Result = expression;
        }

        public void ReplaceConnection(string oldValue, string newValue, object settings = null)
        {
            Replace(oldValue, newValue, (replacer, block) => replacer.ReplaceConnection(block, oldValue, newValue, settings));
        }
        public void ReplaceCategory(string oldValue, string newValue, object settings = null)
        {
            Replace(oldValue, newValue, (replacer, block) => replacer.ReplaceCategory(block, oldValue, newValue, settings));
        }
        public void ReplaceQuerySource(string oldValue, string newValue, object settings = null)
        {
            Replace(oldValue, newValue, (replacer, block) => replacer.ReplaceQuerySource(block, oldValue, newValue, settings));
        }
        public void ReplaceField(string oldValue, string newValue, object settings = null)
        {
            Replace(oldValue, newValue, (replacer, block) => replacer.ReplaceField(block, oldValue, newValue, settings));
        }
        private void Replace(string oldValue, string newValue, Func<BlockReplacer, string, string> func)
        {
            // Quoted spans are found again on every call, because earlier replacements may have
            // moved them.
            var quotedSubstrings = ExpressionParser.GetListOfQuotes(Result);
            // Matches runs of characters other than ']' joined by dots, e.g. "Conn.Cat.Src.Field"
            // is one block holding 3 dots.
            Result = Regex.Replace(Result, @"[^]+]+(?:[.][^]+]+)*",
                mt =>
                {
                    // Only the first quoted span is checked, and a block is kept only when it lies
                    // strictly inside that span.
                    if (quotedSubstrings != null && quotedSubstrings.Count > 0 && quotedSubstrings[0].Index < mt.Index && quotedSubstrings[0].Index + quotedSubstrings[0].Length > mt.Index + mt.Length)
                    {
                        return mt.Value;
                    }
                    
                    // A block holding 4 or more dots goes past the end of the list and throws
                    // ArgumentOutOfRangeException.
                    return func(blockReplacers[mt.Value.Count(t => t == '.')], mt.Value);
                     
                }
            );
        }
    }
}
