using MelsaLor.Framework.Constants;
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
        /// <summary>
        /// A client expression names a query source as its unique name does:
        /// "&lt;category&gt;.source", with "." before the field that follows it.
        /// </summary>
        public string Prefix { get { return "<"; } }
        public string Separator { get { return ">."; } }
        public string Suffix { get { return "."; } }

        /// <summary>
        /// Renames each whole occurrence of oldValue (not part of a longer name). A newValue
        /// without the separator replaces only the source name after oldValue's last separator,
        /// so "&lt;dbo&gt;.Orders" renamed to "Sales" gives "&lt;dbo&gt;.Sales".
        /// </summary>
        public void ReplaceAlias(string oldValue, string newValue)
        {
            if (string.IsNullOrEmpty(oldValue) || newValue == null) return;
            var cut = oldValue.LastIndexOf(Separator, StringComparison.Ordinal);
            if (cut >= 0 && newValue.IndexOf(Separator, StringComparison.Ordinal) < 0)
            {
                newValue = oldValue.Substring(0, cut + Separator.Length) + newValue;
            }
            Result = Regex.Replace(Result, @"(?<![\w<])" + Regex.Escape(oldValue) + @"(?![\w>])", newValue.Replace("$", "$$"));
        }

        /// <summary>
        /// Renames a select alias, written as the field references are ("[" + alias + "]").
        /// </summary>
        public void ReplaceSelectAlias(string oldValue, string newValue)
        {
            if (string.IsNullOrEmpty(oldValue) || string.IsNullOrEmpty(newValue)) return;
            Result = Result.Replace(TelteraKey.StartFieldSymbol + oldValue + TelteraKey.EndFieldSymbol, TelteraKey.StartFieldSymbol + newValue + TelteraKey.EndFieldSymbol);
        }

        private static readonly Regex TermAndOperator = new Regex(@"([^+\-*/%(),{}\s]+)\s*([+\-*/%(),]?)");
        private static readonly Regex FieldIdInTerm = new Regex(@"[\w\-]{32}(?=]?$)");

        /// <summary>
        /// Splits an expression into its terms, each with the operator that follows it (empty at
        /// the end). A field term such as "[2].[id]" is keyed by its 32-character id; function
        /// names and number literals are not terms. A term used twice keeps its first operator.
        /// </summary>
        public Dictionary<string, string> SplitTermsAndOperators(string expression)
        {
            var terms = new Dictionary<string, string>();
            foreach (Match match in TermAndOperator.Matches(expression ?? string.Empty))
            {
                var term = match.Groups[1].Value;
                var followingOperator = match.Groups[2].Value;
                if (followingOperator == "(" || decimal.TryParse(term, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out _))
                {
                    continue;
                }
                var fieldId = FieldIdInTerm.Match(term);
                var key = fieldId.Success ? fieldId.Value : term;
                if (!terms.ContainsKey(key))
                {
                    terms.Add(key, followingOperator);
                }
            }
            return terms;
        }

        /// <summary>
        /// Returns the values the expression's terms stand for: the unique name (or, without
        /// data-source formatting, the name) of each field whose id is a term, and, with
        /// includeLiterals, each number literal written with the given format and culture.
        /// </summary>
        public List<string> Replace(string expression, List<Models.QuerySourceFieldInfo> fields, System.Globalization.CultureInfo culture, string format, bool includeLiterals, bool dataSourceFormatting = false)
        {
            var values = new List<string>();
            foreach (Match match in TermAndOperator.Matches(expression ?? string.Empty))
            {
                var term = match.Groups[1].Value;
                if (match.Groups[2].Value == "(") continue;
                if (decimal.TryParse(term, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out var number))
                {
                    if (includeLiterals) values.Add(number.ToString(string.IsNullOrEmpty(format) ? null : format, culture));
                    continue;
                }
                var fieldId = FieldIdInTerm.Match(term);
                var field = fieldId.Success ? fields?.FirstOrDefault(f => f.FieldId.ToString("N").Equals(fieldId.Value, StringComparison.OrdinalIgnoreCase)) : null;
                if (field != null) values.Add(dataSourceFormatting ? field.FieldUniqueName : field.Name);
            }
            return values;
        }

        /// <summary>
        /// Reads an amount written in the given culture (currency symbol, group and decimal
        /// separators) and returns it in invariant form; canParse tells whether it was one. Any
        /// other expression, or an empty culture name, comes back unchanged.
        /// </summary>
        public static string ReplaceCurrencyDecimalSeparator(string expression, string cultureName, out bool canParse)
        {
            canParse = false;
            if (string.IsNullOrEmpty(cultureName) || string.IsNullOrWhiteSpace(expression)) return expression;

            var culture = new System.Globalization.CultureInfo(cultureName);
            canParse = decimal.TryParse(expression.Trim(), System.Globalization.NumberStyles.Currency, culture, out var amount);
            return canParse ? amount.ToString(System.Globalization.CultureInfo.InvariantCulture) : expression;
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
