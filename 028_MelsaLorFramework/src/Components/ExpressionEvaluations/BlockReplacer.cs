/*
 * Base for classes that rewrite connection, category, query source and field names inside an
 * expression block. Subclasses implement the four abstract Replace methods. The protected Replace
 * helper runs a case-insensitive regex substitution. It can be limited to blocks whose parsed
 * names agree with a settings object, and it pads the result with spaces unless told not to.
 * IsRelationshipAlias reads the same kind of settings object as a property dictionary.
 * ReplaceKeepCase does a plain literal substitution.
 */
using MelsaLor.Framework.Utility;
using MelsaLor.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace MelsaLor.Framework.Components.ExpressionEvaluations
{
    public abstract class BlockReplacer
    {
        public abstract string ReplaceConnection(string block, string oldValue, string newValue, object settings = null, bool notContainSpace = false);
        public abstract string ReplaceCategory(string block, string oldValue, string newValue, object settings = null, bool notContainSpace = false);
        public abstract string ReplaceQuerySource(string block, string oldValue, string newValue, object settings = null, bool notContainSpace = false);
        public abstract string ReplaceField(string block, string oldValue, string newValue, object settings = null, bool notContainSpace = false);

        /// <summary>
        /// Returns input unchanged when the pattern does not match. With settings, the block is
        /// parsed and its ConnectionName, CategoryName and QuerySourceName are each compared,
        /// ignoring case, with the same-named settings property. Any mismatch cancels the
        /// replacement, while an empty parsed name or an absent settings key skips that check.
        /// </summary>
        protected string Replace(string input, string pattern, MatchEvaluator evaluator, object settings = null, bool notContainSpace = false)
        {
            if (IsMatch(input, pattern))
            {
                if (settings != null)
                {
                    dynamic o = ExpressionParser.ParseField(input);
                    var dic = ExpandoUtil.AnonymousObjectToDictionary(settings);

                    string connectionName = o.ConnectionName;
                    string categoryName = o.CategoryName;
                    string querySourceName = o.QuerySourceName;

                    if (!String.IsNullOrEmpty(connectionName))
                        if (dic.ContainsKey("ConnectionName"))
                            if (!connectionName.Equals(dic["ConnectionName"].ToString(), StringComparison.OrdinalIgnoreCase))
                                return input;
                    if (!String.IsNullOrEmpty(categoryName))
                        if (dic.ContainsKey("CategoryName"))
                            if (!categoryName.Equals(dic["CategoryName"].ToString(), StringComparison.OrdinalIgnoreCase))
                                return input;
                    if (!String.IsNullOrEmpty(querySourceName))
                    {
                        if (dic.ContainsKey("QuerySourceName"))
                            if (!querySourceName.Equals(dic["QuerySourceName"].ToString(), StringComparison.OrdinalIgnoreCase))
                                return input;
                    }
                }

                // Unless notContainSpace is true, the result gets one leading and one trailing
                // space; for example, input "x" whose match becomes "y" comes back as " y ".
                return notContainSpace ?
                    string.Format("{0}", Regex.Replace(input, pattern, evaluator, RegexOptions.IgnoreCase))
                    : string.Format(" {0} ", Regex.Replace(input, pattern, evaluator, RegexOptions.IgnoreCase));
            }
            return input;
        }

        protected bool IsMatch(string input, string pattern)
        {
            return Regex.IsMatch(input, pattern, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Returns false without settings or without a RelationshipAlias entry. Otherwise that
        /// entry is cast to List&lt;string&gt; and searched, ignoring case, for querySourceName
        /// after FieldUtil.TrimBracket.
        /// </summary>
        protected bool IsRelationshipAlias(string querySourceName, object settings = null)
        {
            if (settings == null) 
                return false;

            var dic = ExpandoUtil.AnonymousObjectToDictionary(settings);
            if (!dic.ContainsKey("RelationshipAlias")) 
                return false;

            var arr = (List<string>)dic["RelationshipAlias"];
            return arr.Contains(FieldUtil.TrimBracket(querySourceName), StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// True when the characters hold any white space.
        /// </summary>
        protected bool ValidateFieldValuesWithSpaces(List<char> characters)
        {
            // An empty list gives false.
            return characters.Any(char.IsWhiteSpace);
        }

        /// <summary>
        /// Replaces oldValue in value ignoring case, with newValue as given.
        /// </summary>
        protected string ReplaceKeepCase(string value, string oldValue, string newValue)
        {
            // Escaping oldValue makes regex characters in it match literally. Doubling each $
            // stops newValue being read as a substitution: "a$1" is passed as "a$$1" and inserted
            // as "a$1".
            return Regex.Replace(value, Regex.Escape(oldValue), newValue.Replace("$", "$$"), RegexOptions.IgnoreCase);
        }
    }
}
