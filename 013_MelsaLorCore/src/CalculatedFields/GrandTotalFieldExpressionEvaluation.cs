/*
 * Rewrites field references in a grand-total expression into query aliases, then tokenizes the
 * rewritten text with the base class's InitTokens. The base constructor gets an empty string, and
 * tokens are built only after the optional rewrite, so they reflect the rewritten text. The
 * rewrite skips matches inside quotes and sends function-call matches to
 * ModifyFunctionInExpression. It replaces the name of each field found in reportFields with its
 * alias.
 */
using MelsaLor.Framework.Utility;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using System.Text.RegularExpressions;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Resource;
using MelsaLor.Framework.Models.DBStructure;
using System;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using App.Tuples;

namespace MelsaLor.Core.CalculatedFields
{
    /// <summary>
    /// Grand-total variant: field references are swapped for query aliases before tokenizing, and
    /// an unknown field raises a TelteraException.
    /// </summary>
    public class GrandTotalFieldExpressionEvaluation : CalculatedFieldExpressionEvaluation
    {
        /// <summary>
        /// When replaceField is false, the expression is tokenized unchanged, so raw field names
        /// reach the tokenizer.
        /// </summary>
        public GrandTotalFieldExpressionEvaluation(FusionContextData fusionContext, List<ReportField> reportFields, 
            string expressionString, List<UserDefinedFunction> supportedFunctions = null, 
            bool replaceField = true, bool keepOriginal = false)
            : base(String.Empty)
        {
            string modifiedExpression = expressionString;            
            if (replaceField)
            {
                modifiedExpression = ModifyFieldNameInExpression(fusionContext, reportFields, expressionString, supportedFunctions, keepOriginal);
            }               
            this.InitTokens(modifiedExpression);
        }

        private string ModifyFieldNameInExpression(FusionContextData fusionContext, List<ReportField> reportFields, 
            string expression, List<UserDefinedFunction> supportedFunctions = null, bool keepOriginal = false)
        {
            string matchFormat = RegexFormat.TELTERA_FIELD;            
            MatchCollection matches = Regex.Matches(expression, matchFormat);
            string originalExpression = expression;
            // Quote ranges come from the unmodified text because each match's Index refers to that
            // text.
            MatchCollection listOfQuotes = ExpressionParser.GetListOfQuotes(originalExpression);
            // Matches are handled from last to first so the indexes of earlier matches stay valid
            // after a later match is rewritten.
            foreach (Match match in matches.Cast<Match>().Reverse())
            {
                if (ExpressionParser.IsInQuote(match, listOfQuotes))
                    continue;

                // The match plus the rest of the original text after it is tested, so a name
                // followed by a call form is treated as a function, not a field.
                if (ExpressionParser.IsFunctionFormat(string.Format("{0}{1}", match.Value, originalExpression.Substring(match.Index + match.Length))))
                {
                    expression = this.ModifyFunctionInExpression(expression, match.Value, supportedFunctions);
                    continue;
                }
                
                var fieldName = FieldUtil.TrimBracket(match.Groups[RegexFormat.TELTERA_FIELD_GROUP_NAME].Value);
                // Equals here is an exact, case-sensitive comparison, and when names repeat, the
                // first report field wins.
                var field = reportFields.FirstOrDefault(p => p.FieldName.Equals(fieldName));

                if (field != null)
                {
                    // With keepOriginal, the doubled braces in the format are literal, so an alias
                    // "a" becomes "${a}".
                    var newFieldName = keepOriginal
                        ? string.Format("${{{0}}}", FieldUtil.GenerateFieldAlias(field, fusionContext, EmbeddedResourceHolder.GetConstant(13088) != 0, EmbeddedResourceHolder.GetConstant(13092) != 0))
                        : FieldUtil.GenerateFieldAlias(field, fusionContext);
                    // Only the name inside this match is swapped; other occurrences are handled by
                    // their own matches.
                    int nameIndex = match.Index + match.Value.IndexOf(fieldName);
                    expression = expression.Remove(nameIndex, fieldName.Length).Insert(nameIndex, newFieldName);
                    continue;
                }
                // One unknown field aborts the whole rewrite, so no partly rewritten expression is
                // returned.
                throw new TelteraException(string.Format("{0} {1}.", Messages.InvalidField, match.Value));
            }

            return expression;
        }
    }
}
