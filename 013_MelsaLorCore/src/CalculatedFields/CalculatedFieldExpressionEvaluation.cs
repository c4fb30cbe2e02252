/*
 * Rewrites a calculated-field expression into a form the base ExpressionParser can parse, then
 * parses it. Each field reference outside quotes is resolved against report fields or query source
 * fields and replaced by a quoted generated alias, or by that field's own formula in brackets,
 * which is rewritten recursively down to a fixed depth. Function references are rewritten to a
 * qualified database, group and name form. The full constructor runs the rewrite first, passes the
 * result to InitParser, and then copies data types onto field tokens from validSourceFields, which
 * the rewrite fills. The rewrite records every referenced field in shared lists that are reset
 * only at nesting level 0 and read back through the two getters.
 */
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Utility;
using MelsaLor.Resource;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace MelsaLor.Core.CalculatedFields
{
    public partial class CalculatedFieldExpressionEvaluation : ExpressionParser
	{
        /// <summary>
        /// The top expression is level 0 and each inlined formula is rewritten one level deeper. A
        /// formula field met at level 4 is still expanded at level 5, but any formula field met at
        /// level 5 throws. So at most five nested formula expansions fit under the top expression.
        /// </summary>
        private const int MAXIMUM_NESTED_LEVEL = 5;
        /// <summary>
        /// When true, a reference that names no known query source field is skipped and left as
        /// written, instead of throwing.
        /// </summary>
        private bool isJustFindFieldNameAlias;
        /// <summary>
        /// Holds the name of each field reference met at any level, in match order. A field
        /// referenced twice is added twice.
        /// </summary>
        private List<string> expressionAllFieldNameString;
        /// <summary>
        /// Holds one ReportField per field reference at any level, with QuerySourceAlias filled in
        /// when its source is known.
        /// </summary>
        private List<ReportField> expressionAllReportFieldString;
        /// <summary>
        /// Searched only for references that carry no source name, matching on alias or name.
        /// </summary>
        private List<ReportField> allReportFields;
		/// <summary>
		/// When true, every matched report field is replaced by its quoted alias at any level, and
		/// its formula is never inlined.
		/// </summary>
		private bool handleTopLevelForReportFieldOnly;
        private Dictionary<Guid, QuerySource> allQuerySources;
        private Dictionary<Guid, QuerySourceField> allQuerySourceFields;
        private Dictionary<string, QuerySource> allSourceAlias;
        private List<UserDefinedFunction> supportedFunctions;
        /// <summary>
        /// Maps each generated alias written into the expression to its query source field. Only
        /// plain or kept query source fields are added, never report fields. ExtractFieldTokens
        /// reads this map after parsing.
        /// </summary>
        private Dictionary<string, QuerySourceField> validSourceFields;

        /// <summary>
        /// Basic Constructor
        /// </summary>
        /// <param name="expressionString">Expression string</param>
        public CalculatedFieldExpressionEvaluation(string expressionString) :
            base(string.Empty, false, FieldNameAliasPattern.AnyExceptRoot)
		{
		}

        /// <summary>
        /// The order of steps matters here. The rewrite creates and fills validSourceFields,
        /// InitParser receives the rewritten text rather than the original, and the token pass
        /// needs the parsed tokens.
        /// </summary>
        public CalculatedFieldExpressionEvaluation(
            Dictionary<Guid, QuerySource> allQuerySources,
            Dictionary<Guid, QuerySourceField> allQuerySourceFields,
            Dictionary<string, QuerySource> allSourceAlias,
            string relationshipAlias,
            string expressionString,
            List<UserDefinedFunction> supportedFunctions = null,
            List<ReportField> reportFields = null,
            bool handleTopLevelForReportFieldOnly = false,
            bool justFindFieldNameAlias = false,
            List<Type> whiteListTokens = null,
            List<ReportField> keepFields = null
            ) : base(string.Empty, false, FieldNameAliasPattern.AnyExceptRoot)
        {
            this.allQuerySources = allQuerySources;
            // Fields in the Deleted state are dropped, so deleted fields can never match a
            // reference. The result is built as a new dictionary, so the caller's dictionary is
            // left as it was.
            this.allQuerySourceFields = allQuerySourceFields.Where(i => i.Value.State != EntityState.Deleted).ToDictionary(i => i.Key, i => i.Value);
            this.allSourceAlias = allSourceAlias;
            this.supportedFunctions = supportedFunctions;
            // A null list becomes empty, so the report-field lookup in the rewrite needs no null
            // check.
            this.allReportFields = reportFields ?? new List<ReportField>();
            this.handleTopLevelForReportFieldOnly = handleTopLevelForReportFieldOnly;
            this.isJustFindFieldNameAlias = justFindFieldNameAlias;
            // Level 0 resets the collected lists and validSourceFields before any field is
            // matched.
            string sqlMatchingString = PrepareCalculatedFieldEvaluations(relationshipAlias, expressionString, 0, keepFields);

            this.InitParser(sqlMatchingString, supportedFunctions, whiteListTokens: whiteListTokens);
            this.ExtractFieldTokens();
        }

        /// <summary>
        /// Returns the list instance itself, not a copy. It is null until the rewrite has run at
        /// level 0.
        /// </summary>
        public List<string> GetAllFieldNameFromExpression()
        {
            return expressionAllFieldNameString;
        }

        /// <summary>
        /// Returns the list instance itself, not a copy. Nested and repeated references each have
        /// their own entry.
        /// </summary>
        public List<ReportField> GetAllReportFieldFromExpression()
        {
            return expressionAllReportFieldString;
        }

        /// <summary>
        /// Sets TelteraDataType and OriginalDataType on each field token whose Expression text
        /// equals a key in validSourceFields. Tokens for report-field aliases have no entry, so
        /// they are left untouched.
        /// </summary>
        private void ExtractFieldTokens()
        {
            var fieldTokens = GetTokensAtAllLevels()
                .Where(i => i is FieldToken).ToList();

            foreach (var item in fieldTokens)
            {
                if (validSourceFields.ContainsKey(item.Expression))
                {
                    ((FieldToken)item).TelteraDataType = validSourceFields[item.Expression]?.TelteraDataType;
                    ((FieldToken)item).OriginalDataType = validSourceFields[item.Expression]?.DataType;
                }
            }
        }

        /// <summary>
        /// Replace a matched report field in the expression by its alias or by its nested expression
        /// </summary>
        /// <param name="reportField">The matched report field</param>
        /// <param name="expressionString">The expression string</param>
        /// <param name="matchedValue">The matched value</param>
        /// <param name="nestedLevel">Current nested level</param>
        /// <param name="sourceAlias">Source alias</param>
        /// <param name="keepFields">Fields to keep</param>
        /// <returns>Return the replaced expression string</returns>
        private string ReplaceReportFieldInExpression(
            ReportField reportField,
            string expressionString,
            string matchedValue,
            int nestedLevel,
            string sourceAlias,
            List<ReportField> keepFields = null)
        {
            // The name and the ReportField are recorded before deciding between alias and formula,
            // so kept, plain and inlined fields all appear in both lists.
            expressionAllFieldNameString.Add(reportField.FieldName);
            // The source alias is set on a new ReportField built from the match, not on the
            // instance held in allReportFields. QuerySourceId must have a value, or reading .Value
            // throws.
            ReportField cloneField = new ReportField(reportField);
            if (allQuerySources.ContainsKey(cloneField.QuerySourceId.Value))
                cloneField.QuerySourceAlias = allQuerySources[cloneField.QuerySourceId.Value].Alias;
            expressionAllReportFieldString.Add(cloneField);

            // The alias is used if the flag is set, if the field has no formula, or if keepFields
            // holds the same FieldId. Otherwise the formula is inlined.
            if (handleTopLevelForReportFieldOnly || string.IsNullOrEmpty(reportField.Expression) || (keepFields != null && keepFields.Any(x => x.FieldId == reportField.FieldId)))
            {
                // The match is trimmed so surrounding whitespace stays in place. Every occurrence
                // of the text outside quotes is replaced, not just this match. The quotes put
                // around the alias then shield it from later replacements.
                expressionString = ReplaceMatchedStringOutsideOfQuotes(
                    expressionString,
                    matchedValue.Trim(),
                    string.Format("\"{0}\"", FieldUtil.GenerateFieldAlias(
                        reportField.FieldName, reportField.FieldId, reportField.FieldNameAlias, "", "")));
            }
            else
            {
                if (nestedLevel >= MAXIMUM_NESTED_LEVEL)
                {
                    throw new TelteraException(string.Format(Messages.CalculatedFieldNestedTooDeep, matchedValue));
                }
                // Deeper levels add to the same lists and keep the same keepFields, with the
                // current relationship alias passed on.
                var recursiveExpressionString = PrepareCalculatedFieldEvaluations(
                    sourceAlias,
                    reportField.Expression, nestedLevel + 1, keepFields);

                // Brackets keep the formula's precedence. For example, if X has the formula a + b,
                // then X * 2 becomes (a + b) * 2 rather than a + b * 2.
                expressionString = ReplaceMatchedStringOutsideOfQuotes(
                    expressionString,
                    matchedValue.Trim(),
                    string.Format("({0})", recursiveExpressionString));
            }
            return expressionString;
        }

        /// <summary>
        /// Replace a matched query source field in the expression by its alias or by its nested expression
        /// </summary>
        /// <param name="querySourceField">The matched query source field</param>
        /// <param name="expressionString">The expression string</param>
        /// <param name="matchedValue">The matched value</param>
        /// <param name="nestedLevel">Current nested level</param>
        /// <param name="sourceAlias">Source alias</param>
        /// <param name="fieldAlias">Alias of the field</param>
        /// <param name="keepFields">Fields to keep</param>
        /// <returns>Return the replaced expression string</returns>
        private string ReplaceQuerySourceFieldInExpression(
            QuerySourceField querySourceField,
            string expressionString,
            string matchedValue,
            int nestedLevel,
            string sourceAlias,
            string fieldAlias,
            List<ReportField> keepFields = null)
        {
            expressionAllFieldNameString.Add(querySourceField.Name);
            // Builds a ReportField from the query source field, so referenced source fields are
            // reported the same way as report fields.
            ReportField reportField = new ReportField()
            {
                FieldId = querySourceField.Id,
                QuerySourceId = querySourceField.QuerySourceId,
                SourceAlias = fieldAlias,
                OriginalName = querySourceField.Name,
                FieldName = querySourceField.Name,
                FieldNameAlias = querySourceField.Alias,
                DataFieldType = querySourceField.TelteraDataType,
                HasAggregatedFunction = ExpressionUtil.HasAggregatedFunctionInCalculatedField(querySourceField),
                IsCompositeField = querySourceField.IsCompositeField
            };
            if (allQuerySources.ContainsKey(reportField.QuerySourceId.Value))
                reportField.QuerySourceAlias = allQuerySources[reportField.QuerySourceId.Value].Alias;
            expressionAllReportFieldString.Add(reportField);

            // A query source field counts as kept only if it has an aggregated function and its Id
            // is in keepFields. A kept field without an aggregate still has its formula inlined.
            ReportField keptField = ExpressionUtil.HasAggregatedFunctionInCalculatedField(querySourceField) && keepFields != null && keepFields.Any(x => x.FieldId == querySourceField.Id)
                ? keepFields.FirstOrDefault(x => x.FieldId == querySourceField.Id)
                : null;

            if (string.IsNullOrEmpty(querySourceField.Expression) || keptField != null)
            {
                // A kept field takes the alias from its keepFields entry. Any other field uses the
                // alias chosen by the caller, which is either the source alias or the relationship
                // alias.
                fieldAlias = keptField == null ? fieldAlias : keptField.FieldNameAlias;
                string generatedAlias = FieldUtil.GenerateFieldAlias(querySourceField.Name, querySourceField.Id, fieldAlias, "", "");
                // Setting by indexer means a repeated alias overwrites the entry instead of
                // throwing.
                validSourceFields[generatedAlias] = querySourceField;
                expressionString = ReplaceMatchedStringOutsideOfQuotes(
                    expressionString,
                    matchedValue.Trim(),
                    string.Format("\"{0}\"", generatedAlias));
            }
            else
            {
                if (nestedLevel >= MAXIMUM_NESTED_LEVEL)
                {
                    throw new TelteraException(string.Format(Messages.CalculatedFieldNestedTooDeep, matchedValue));
                }
                // Works the same way as for report fields: the formula is rewritten one level
                // deeper with the shared lists, then placed in brackets.
                var recursiveExpressionString = PrepareCalculatedFieldEvaluations(
                    sourceAlias,
                    querySourceField.Expression, nestedLevel + 1, keepFields);

                expressionString = ReplaceMatchedStringOutsideOfQuotes(
                    expressionString,
                    matchedValue.Trim(),
                    string.Format("({0})", recursiveExpressionString));
            }
            return expressionString;
        }

        /// <summary>
        /// Rewrites the expression for the parser: each function reference gets its qualified
        /// name, and each field reference outside quotes becomes the quoted alias of a report
        /// field or query source field, or that field's own formula in brackets. A reference that
        /// names no known field throws, unless only the field names are being collected.
        /// </summary>
        private string PrepareCalculatedFieldEvaluations(string relationshipAlias, string expressionString, int nestedLevel, List<ReportField> keepFields = null)
        {
            // The shared lists are reset only at the top call, so nested calls add to what the top
            // call has collected.
            if (nestedLevel == 0)
            {
                expressionAllFieldNameString = new List<string>();
                expressionAllReportFieldString = new List<ReportField>();
                validSourceFields = new Dictionary<string, QuerySourceField>();
            }
            // This runs after the reset, so an empty expression still leaves empty lists and an
            // empty map.
            if (string.IsNullOrEmpty(expressionString))
            {
                return string.Empty;
            }

            // Matches and quote spans are taken from the unchanged text, while replacements go
            // into expressionString. This keeps match indexes valid for the substring check on
            // 238.
            var originalExpression = expressionString;
            var listOfQuotes = GetListOfQuotes(originalExpression);
            foreach (Match match in Regex.Matches(originalExpression, FieldPattern))
            {
                if (IsInQuote(match, listOfQuotes))
                {
                    continue;
                }
                // The match is joined with the rest of the original text, so the function check
                // can see what follows the name.
                if (IsFunctionFormat(string.Format("{0}{1}", match.Value, originalExpression.Substring(match.Index + match.Length))))
                {
                    // No function list is passed, so the lookup uses the instance's
                    // supportedFunctions.
                    expressionString = ModifyFunctionInExpression(expressionString, match.Value.Trim());
                    continue;
                }

                var parsedField = ParseField(match.Value);
                string fieldName = parsedField.FieldName;
                string sourceName = parsedField.QuerySourceName;
                // Report fields are tried only when the reference has no source name. The first
                // field whose alias or name matches wins.
                var reportField = string.IsNullOrEmpty(sourceName)
                    ? allReportFields.FirstOrDefault(f => f.FieldNameAlias == fieldName || f.FieldName == fieldName)
                    : null;
                if (reportField != null)
                {
                    expressionString = ReplaceReportFieldInExpression(reportField, expressionString, match.Value, nestedLevel, relationshipAlias, keepFields);
                    continue;
                }

                // A source named by an alias the report joins it under keeps that alias.
                QuerySource source = null;
                // Without a matching source alias, the field is aliased under the current
                // relationship alias.
                var fieldAlias = relationshipAlias;
                if (!string.IsNullOrEmpty(sourceName) && allSourceAlias != null && allSourceAlias.TryGetValue(sourceName, out source))
                {
                    fieldAlias = sourceName;
                }
                else if (!string.IsNullOrEmpty(sourceName))
                {
                    // The source is found by name or alias, but the relationship alias is kept. If
                    // nothing matches, source stays null and the field is searched across all
                    // sources.
                    source = allQuerySources.Values.FirstOrDefault(s => s.Name == sourceName || s.Alias == sourceName);
                }
                // The first field with a matching name or alias is taken, limited to the resolved
                // source when there is one.
                var querySourceField = allQuerySourceFields.Values.FirstOrDefault(f =>
                    (source == null || f.QuerySourceId == source.Id) && (f.Name == fieldName || f.Alias == fieldName));
                if (querySourceField == null)
                {
                    if (isJustFindFieldNameAlias)
                    {
                        continue;
                    }
                    // The message ends with the trimmed reference text.
                    throw new TelteraException(string.Format("{0} {1}.", Messages.InvalidField, match.Value.Trim()));
                }
                expressionString = ReplaceQuerySourceFieldInExpression(querySourceField, expressionString, match.Value, nestedLevel, relationshipAlias, fieldAlias, keepFields);
            }

            return expressionString;
        }

        /// <summary>
        /// Modify Function Reference in Expression String
        /// </summary>
        /// <param name="expressionString">Expression String</param>
        protected string ModifyFunctionInExpression(string expressionString, string matchedValue, List<UserDefinedFunction> supportedFunctions = null)
        {
			// Starts from the whole expression, so the replacement below changes every unquoted
			// occurrence of the function reference.
			string modifiedMatchValue = expressionString;

            var matchedValueTokens = ParseFunction(matchedValue);

            string functionDB = matchedValueTokens.DatabaseName;
            string functionGroup = matchedValueTokens.FunctionGroup;
            string functionName = matchedValueTokens.FunctionName;

			// An explicit list takes priority over the instance list. If both are null, the Where
			// call throws.
			var usingSupportedFunctions = supportedFunctions ?? this.supportedFunctions;

			// Because && binds before ||, a candidate matches if its database equals the given
			// one, or if no database was given and the candidate's database is empty or "CRDI".
			// Group and name must also match. For example, with no database given and two
			// candidates with the same group and name, one with an empty database and one with
			// "CRDI", the count is 2 and the call throws.
			var result = usingSupportedFunctions.Where(i => 
					(i.DatabaseName == functionDB || string.IsNullOrEmpty(functionDB) && (string.IsNullOrEmpty(i.DatabaseName) || i.DatabaseName == "CRDI"))
					&& i.QuerySourceCategoryName == functionGroup
					&& i.Name == functionName)
                .ToList();
			// With exactly one candidate, the reference becomes database, group and name joined by
			// FuncDataCharSeparator. With no candidate, the text is returned unchanged.
			if (result.Count == 1)
			{
				modifiedMatchValue = ReplaceMatchedStringOutsideOfQuotes(
					modifiedMatchValue,
					matchedValue,
					$"{result.First().DatabaseName}{AppConstants.FuncDataCharSeparator}{result.First().QuerySourceCategoryName}{AppConstants.FuncDataCharSeparator}{result.First().Name}");
			}
            else if (result.Count > 1)
            {
                throw new TelteraException(string.Format(Messages.DuplicatedFieldName, matchedValue));
            }

            return modifiedMatchValue;
        }

        /// <summary>
        /// Replace matched string outside of quotes by a given value
        /// </summary>
        /// <param name="expressionString">a given expression string</param>
        /// <param name="matchedValue">matched value</param>
        /// <param name="valueByAppendString">value to put in place of the matched value</param>
        /// <returns>Return a replaced string</returns>
        string ReplaceMatchedStringOutsideOfQuotes(string expressionString, string matchedValue, string valueByAppendString)
        {
            string returnString = string.Empty;
            // Quote spans are recomputed on the current text, so quoted aliases inserted by
            // earlier replacements are protected.
            var getAllMatchedValue = GetListOfQuotes(expressionString);

            // The matched value is escaped and treated as literal text. An occurrence is kept only
            // if it starts strictly inside a quoted span. The evaluator's return value is inserted
            // literally, so characters such as $ in the replacement have no special meaning.
            returnString = Regex.Replace(
                expressionString,
                Regex.Escape(matchedValue),
                m => getAllMatchedValue != null && getAllMatchedValue.Cast<Match>().Any(q => m.Index > q.Index && m.Index < q.Index + q.Length) ?
                m.Value : valueByAppendString);

           return returnString;
        }

        /// <summary>
        /// Pairs each quote character with the next one and stores the span, quotes included, under
        /// a placeholder key made from a new GUID. It then replaces every copy of each span in the
        /// caller's string, which is passed by ref. For example, quotes at indexes 3 and 7 give
        /// Substring(3, 5). Identical spans share one key, and a final unpaired quote is left in
        /// place.
        /// </summary>
        Dictionary<string, string> replaceQuoteStringToKey(ref string expressionString)
        {
            Dictionary<string, string> replacementPatternWithGuidDictionary = new Dictionary<string, string>();

            int indexOfStart = expressionString.IndexOf(AppConstants.QuoteChar);
            if(indexOfStart >= 0)
            {
                int indexOfOldEnd = indexOfStart >= 0 ? (expressionString.IndexOf(AppConstants.QuoteChar, indexOfStart+1)) : 0;
                while (indexOfStart >= 0 && indexOfOldEnd >= 0)
                {
                    string getOldString = expressionString.Substring(indexOfStart, indexOfOldEnd - indexOfStart +1);

                    if (!replacementPatternWithGuidDictionary.ContainsValue(getOldString))
                    {
                        replacementPatternWithGuidDictionary.Add("{gl0val" + Guid.NewGuid().ToString() + "gl0val}"
                            , getOldString);
                    }
                    // The search resumes after the closing quote, so the text between two spans is
                    // never taken as a span.
                    indexOfStart = expressionString.IndexOf(AppConstants.QuoteChar, indexOfOldEnd + 1);

                    // Detect first index of quote at end
                    if (indexOfStart < 0)
                    {
                        // Any non-negative value works here, since the loop condition on
                        // indexOfStart already ends the loop.
                        indexOfOldEnd = 0;
                    }
                    else
                    {
                        indexOfOldEnd = expressionString.IndexOf(AppConstants.QuoteChar, indexOfStart + 1);
                    }

                }

                foreach (var put in replacementPatternWithGuidDictionary)
                {
                    expressionString = expressionString.Replace(put.Value, put.Key);
                }
            }
            return replacementPatternWithGuidDictionary;
        }

        /// <summary>
        /// Reverses replaceQuoteStringToKey by putting each original quoted span back in place of
        /// its placeholder key. It needs the dictionary returned by that method.
        /// </summary>
        string pasteQuoteStringFromRawExpression(
            Dictionary<string, string> replacementPatternWithGuidDictionary,
            string expressionString
                    )
        {
            foreach (var put in replacementPatternWithGuidDictionary)
            {
                expressionString = expressionString.Replace(put.Key, put.Value);
            }
            return expressionString;
        }
    }

}
