/*
 * Inspects and renders calculated-field expression trees built from tokens. The tree walks share
 * one shape: a binary token is searched left side first, then right side. A database function
 * token counts as an aggregate, and any other function token is searched through the values of its
 * SubTrees. The aggregate checks stop at the first database function token, while the plain-field
 * checks and the alias collector skip whole database function subtrees, so a field inside an
 * aggregate never counts as a plain field. The class holds no state; its only write is the flag
 * set on a report field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using System.Text;
using System.Reflection;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.Framework.Components.ExpressionEvaluations.Operators;
using MelsaLor.Framework.Models;
using Token = MelsaLor.Framework.Components.ExpressionEvaluations.Token;
using System.Linq;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Framework.Utility
{
    public static class ExpressionUtil
    {
        public static List<string> ExtractParameters(string tokenString)
        {
            var lstParameters = new List<string>();

            if (string.IsNullOrEmpty(tokenString))
            {
                return lstParameters;
            }

            // Because the expression group is lazy, the parameters group starts at the first "("
            // from which the match can reach a ")" that ends the string, so params runs up to the
            // last closing parenthesis.
            var reg = new Regex(@"^(?<expression>.*?)(?<parameters>\((?<params>.*?)\)){0,1}$");
            var m = reg.Match(tokenString);

            var parameters = m.Groups["params"].Value;

            // A value is tried as a quoted string first, then as a number, then as a word.
            var pattern = new Regex(@"\s*@[\w]+\s*=\s*((?<string>(\"".*?\""))|(?<number>(\d+[.]??\d*))|(?<variable>(\w+)))");

            var lstMatches = pattern.Matches(parameters);

            foreach (Match item in lstMatches)
            {
                // The variable group is empty when the value matched as a quoted string or a
                // number, so such an assignment adds an empty string.
                lstParameters.Add(item.Groups["variable"].Value);
            }

            return lstParameters;
        }

        /// <summary>
        /// Renders the tree as indented text, one line per drawn token. An empty string comes back
        /// when the root is not a database function, operator or constant token.
        /// </summary>
        public static string DrawTokenTree(Token token)
        {
            var sb = new StringBuilder();
            DrawTokenTree(token, 0, sb);
            return sb.ToString();
        }

        /// <summary>
        /// The checks run in a fixed order and the first match wins. A database function prints its
        /// TokenSign name and passes its parameters to DrawSubTrees at the same level. An operator
        /// prints its expression and recurses with "[L] " three levels deeper and "[R] " four
        /// levels deeper. A constant prints its expression, and any other token adds nothing.
        /// </summary>
        private static void DrawTokenTree(Token token, int level, StringBuilder sb, string direction = "")
        {
            if (token.AsDatabaseFunctionToken() != null)
            {
                var tk = token.AsDatabaseFunctionToken();
                // Every token type drawn here must carry TokenSignAttribute. Without it the cast
                // yields null and reading Name throws.
                var tokenType = ((TokenSignAttribute)Attribute.GetCustomAttribute(token.GetType(), typeof(TokenSignAttribute))).Name;
                sb.AppendLine(string.Format("{0}{1}> {2}", GetIndent(level), direction, tokenType));
                DrawSubTrees(tk, level, sb);
                return;
            }

            if (token.AsOperatorToken() != null)
            {
                var tk = token.AsOperatorToken();

                sb.AppendLine(string.Format("{0}{1}> {2}", GetIndent(level), direction, tk.Expression));

                if (tk.LeftToken != null)
                {
                    DrawTokenTree(tk.LeftToken, level + 3, sb, "[L] ");
                }

                if (tk.RighToken != null)
                {
                    DrawTokenTree(tk.RighToken, level + 4, sb, "[R] ");
                }

                return;
            }

            if (token.AsConstantToken() != null)
            {
                sb.AppendLine(string.Format("{0}{1}> {2}", GetIndent(level), direction, token.AsConstantToken().Expression));
                return;
            }
        }

        /// <summary>
        /// Lists the parameters of a database function token, each marked "[P] " at the caller's
        /// level. Nested database function and field parameters print their TokenSign name, or
        /// their expression when the name is empty, then recurse five levels deeper; only database
        /// functions print anything more. Operator parameters go through DrawTokenTree, and
        /// constants are not printed.
        /// </summary>
        private static void DrawSubTrees(Token token, int level, StringBuilder sb)
        {
            if (token.AsDatabaseFunctionToken() != null)
            {
                var tk = token.AsDatabaseFunctionToken();

                if (tk != null)
                {
                    foreach (var subTreeKey in tk.SubTrees.Keys)
                    {
                        // SubTrees values are cast directly to Token, so a value of any other type
                        // throws here.
                        var st = (Token)tk.SubTrees[subTreeKey];

                        if (st.AsDatabaseFunctionToken() != null || st.AsFieldToken() != null)
                        {
                            var tokenType = ((TokenSignAttribute)Attribute.GetCustomAttribute(st.GetType(), typeof(TokenSignAttribute))).Name;
                            sb.AppendLine(string.Format("{0}{1}> {2}", GetIndent(level), "[P] ", !string.IsNullOrEmpty(tokenType) ? tokenType : st.Expression));
                            DrawSubTrees(st, level + 5, sb);
                        }
                        else if(st.AsOperatorToken() != null)
                        {
                            DrawTokenTree(st, level, sb, "[P] ");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Level 3 gives twelve spaces.
        /// </summary>
        private static string GetIndent(int level)
        {
            return new string(' ', level * 4);
        }

        /// <summary>
        /// True when at least one expression field of the source field is flagged as aggregated; a
        /// source field with no expression fields gives false.
        /// </summary>
        public static bool HasAggregatedFunctionInCalculatedField(QuerySourceField querySourceField)
        {
            return querySourceField.ExpressionFields.Any(x => x.HasAggregatedFunction);
        }

        /// <summary>
        /// Sets HasAggregatedFunction when the calculated tree holds an aggregate but never clears
        /// it, so a field that is already flagged stays flagged when this returns false.
        /// </summary>
        public static bool HasAggregatedFunctionInCalculatedField(this ReportField reportField)
        {
            if (reportField.CalculatedTree == null) return false;
            if (HasAggregatedFunctionInCalculatedField(reportField.CalculatedTree))
            {
                reportField.HasAggregatedFunction = true;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reports whether a database function token can be reached. For "Price * Sum(Qty)" the
        /// left side Price gives false and the right side Sum(Qty) gives true. Field and constant
        /// tokens give false, as do function tokens without SubTrees.
        /// </summary>
        public static bool HasAggregatedFunctionInCalculatedField(this Token fieldExpression)
        {
            if(fieldExpression == null)
            {
                return false;
            }

            // Binary tokens are checked before database function tokens, so a binary token is
            // always split into its two sides.
            if(fieldExpression.AsBinaryToken()!= null)
            {
                var operatorToken = fieldExpression.AsBinaryToken();
                var existed = HasAggregatedFunctionInCalculatedField(operatorToken.LeftToken);
                if (existed)
                {
                    return true;
                }

                return HasAggregatedFunctionInCalculatedField(operatorToken.RighToken);
            }

            // A database function token ends the walk as an aggregate; its parameters are not
            // searched.
            if(fieldExpression.AsDatabaseFunctionToken() != null)
            {
                return true;
            }

            if(fieldExpression.AsFunctionToken() != null)
            {
                var subTrees = fieldExpression.AsFunctionToken().SubTrees;
                if(subTrees == null)
                {
                    return false;
                }
                else
                {
                    foreach (var subTree in subTrees)
                    {
                        // A subtree value that is not a token becomes null here and counts as
                        // false.
                        if(HasAggregatedFunctionInCalculatedField(((DictionaryEntry)subTree).Value as Token))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// The first aggregate (database function) token of the tree, walked as
        /// HasAggregatedFunctionInCalculatedField walks it; null when there is none.
        /// </summary>
        public static Token GetAggregatedFunction(Token fieldExpression)
        {
            if (fieldExpression == null)
            {
                return null;
            }

            if (fieldExpression.AsBinaryToken() != null)
            {
                var operatorToken = fieldExpression.AsBinaryToken();
                return GetAggregatedFunction(operatorToken.LeftToken) ?? GetAggregatedFunction(operatorToken.RighToken);
            }

            if (fieldExpression.AsDatabaseFunctionToken() != null)
            {
                return fieldExpression;
            }

            // This is reached by non-aggregate function tokens and by leaves. A leaf has no
            // function view, so the null-conditional yields null and the method returns null.
            var subTrees = fieldExpression.AsFunctionToken()?.SubTrees;
            if (subTrees != null)
            {
                foreach (DictionaryEntry subTree in subTrees)
                {
                    var aggregated = GetAggregatedFunction(subTree.Value as Token);
                    if (aggregated != null)
                    {
                        return aggregated;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// True when a field token can be reached without entering a database function. "Sum(Qty) +
        /// Price" gives true through Price, while "Sum(Qty) * 2" gives false because Qty sits
        /// inside the aggregate.
        /// </summary>
        public static bool HasNormalFieldInCalculatedField(Token fieldExpression)
        {
            if(fieldExpression == null)
            {
                return false;
            }

            if(fieldExpression.AsBinaryToken()!=null)
            {
                var operatorToken = fieldExpression.AsBinaryToken();
                var existed = HasNormalFieldInCalculatedField(operatorToken.LeftToken);
                if(existed)
                {
                    return true;
                }

                return HasNormalFieldInCalculatedField(operatorToken.RighToken);
            }

            if(fieldExpression.AsFieldToken() != null)
            {
                return true;
            }

            if(fieldExpression.AsFunctionToken() != null && fieldExpression.AsDatabaseFunctionToken() == null)
            {
                var subTrees = fieldExpression.AsFunctionToken().SubTrees;
                if(subTrees == null)
                {
                    return false;
                }
                else
                {
                    foreach (var subTree in subTrees)
                    {
                        if(HasNormalFieldInCalculatedField(((DictionaryEntry)subTree).Value as Token))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Appends the FieldName of each field token outside database functions to aliases, left
        /// side before right side, keeping duplicates, and returns the same list it was given. The
        /// list must be non-null whenever the tree holds such a field. "A + Sum(B) + A" adds A
        /// twice and skips B.
        /// </summary>
        public static List<string> GetFieldAliasInCalculatedFieldExpression(Token fieldExpression, List<string> aliases)
        {
            if (fieldExpression == null)
            {
                return aliases;
            }

            if (fieldExpression.AsBinaryToken() != null)
            {
                var operatorToken = fieldExpression.AsBinaryToken();
                aliases = GetFieldAliasInCalculatedFieldExpression(operatorToken.LeftToken, aliases);

                return GetFieldAliasInCalculatedFieldExpression(operatorToken.RighToken, aliases);
            }

            if (fieldExpression.AsFieldToken() != null)
            {
                aliases.Add(fieldExpression.AsFieldToken().FieldName);
            }
            else if (fieldExpression.AsFunctionToken() != null && fieldExpression.AsDatabaseFunctionToken() == null)
            {
                var subTrees = fieldExpression.AsFunctionToken().SubTrees;

                if (subTrees == null)
                {
                    return aliases;
                }
                else
                {
                    foreach (var subTree in subTrees)
                    {
                        aliases = GetFieldAliasInCalculatedFieldExpression(((DictionaryEntry)subTree).Value as Token, aliases);
                    }
                }
            }

            return aliases;
        }

        /// <summary>
        /// Looks in tokens for a plain field token that no aggregated expression field of the
        /// source field covers. The result is false when there are no aggregated expression fields,
        /// and field tokens with KeepRawData set are ignored.
        /// </summary>
        public static bool HasAggregatedAndNormalFieldInCalculatedField(QuerySourceField querySourceField, List<Token> tokens)
        {
            var exFields = querySourceField.ExpressionFields;

            var aggregatedFields = exFields.Where(x => x.HasAggregatedFunction).ToList();

            if (aggregatedFields.Any())
            {
                foreach (var token in tokens)
                {
                    if (token.AsFieldToken() != null)
                    {
                        if (!token.AsFieldToken().KeepRawData)
                        {
                            // With no query source id, a token counts as plain when it names a
                            // query source that no aggregated field uses as its SourceAlias. With
                            // aggregates on alias "o", a token from "c" gives true, while a token
                            // from "o", or one with no source, moves on to the next token.
                            if (querySourceField.QuerySourceId == Guid.Empty)
                            {
                                if (!string.IsNullOrEmpty(token.AsFieldToken().QuerySource) && !aggregatedFields.Any(x => x.SourceAlias == token.AsFieldToken().QuerySource))
                                    return true;
                            }
                            else
                            {
                                // With a query source id, this test does not look at the token, so
                                // the first qualifying field token returns true when no aggregated
                                // field shares this id.
                                if (!aggregatedFields.Any(x => x.QuerySourceId == querySourceField.QuerySourceId))
                                    return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// True only when the tree holds both an aggregate and a plain field outside it: "Sum(Qty)
        /// / Price" gives true and "Sum(Qty) / 2" gives false.
        /// </summary>
        public static bool HasAggregatedAndNormalFieldInCalculatedField(Token fieldExpression)
        {
            if (HasAggregatedFunctionInCalculatedField(fieldExpression))
            {
                return HasNormalFieldInCalculatedField(fieldExpression);
            }

            return false;
        }
    }
}
