/*
 * Tells whether a calculated-field expression tree refers to a calculated field outside a given
 * set. HaveExtraFieldInFields collects the set's aliases, then checks the field tokens that
 * GetFieldTokens yields lazily. GetFieldTokens walks the tree depth first through binary operands
 * and function sub-trees.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Models.DBStructure;
using Token = MelsaLor.Framework.Components.ExpressionEvaluations.Token;

namespace MelsaLor.Core.QueryEngine
{
    /// <summary>
    /// Checks on calculated-field expression trees.
    /// </summary>
    public class TreeUtil
    {
        /// <summary>
        /// The class holds no state, so this one shared instance serves every caller.
        /// </summary>
        public static readonly TreeUtil Instance = new TreeUtil();

        /// <summary>
        /// True when the tree links to a calculated field that is not one of the given calculated
        /// fields (compared by field alias).
        /// </summary>
        public bool HaveExtraFieldInFields(Token tree, Dictionary<ReportField, List<ReportField>> calculatedFields)
        {
            // Only the dictionary's keys count, and the value lists are not read; with an empty
            // dictionary, every linked field counts as extra.
            var aliases = new HashSet<string>(calculatedFields.Keys.Select(f => f.FieldNameAlias));
            // Any stops at the first match, and tokens with no calculated-field link never count;
            // with keys {"Profit"}, a tree linking "Profit" and "Margin" gives true.
            return GetFieldTokens(tree).Any(t => t.LinkToCalculatedField != null && !aliases.Contains(t.LinkToCalculatedField.FieldNameAlias));
        }

        private static IEnumerable<FieldToken> GetFieldTokens(Token token)
        {
            // A null tree or a missing child yields nothing, so a null tree gives false.
            if (token == null)
            {
                yield break;
            }
            if (token is FieldToken)
            {
                yield return (FieldToken)token;
            }
            // These checks do not exclude each other, so a token is also tested for binary and
            // function shapes.
            var binaryToken = token.AsBinaryToken();
            if (binaryToken != null)
            {
                foreach (var child in GetFieldTokens(binaryToken.LeftToken).Concat(GetFieldTokens(binaryToken.RighToken)))
                {
                    yield return child;
                }
            }
            var functionToken = token.AsFunctionToken();
            if (functionToken?.SubTrees != null)
            {
                // SubTrees is enumerated as DictionaryEntry items; a value that is not a Token
                // becomes null through "as" and yields nothing.
                foreach (DictionaryEntry subTree in functionToken.SubTrees)
                {
                    foreach (var child in GetFieldTokens(subTree.Value as Token))
                    {
                        yield return child;
                    }
                }
            }
        }
    }
}
