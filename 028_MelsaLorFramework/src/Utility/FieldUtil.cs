using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.QueryExpressionTree.Options;
using static MelsaLor.Framework.Constants.Formating;
using MelsaLor.Framework.Models;
using Token = MelsaLor.Framework.Components.ExpressionEvaluations.Token;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Security.Cryptography;

namespace MelsaLor.Framework.Utility
{
    /// <summary>
    /// Builds aliases, query source names and aggregate expressions that are spliced into generated
    /// Linq query text, so every alias must be a valid identifier and unique within one query.
    /// </summary>
    public static class FieldUtil
    {
        private const string InvalidCharacterPattern = "[^a-zA-Z0-9+\\-_*/.,!#$%^&*():;?=\\\\|<>' ]";

        private const string ALIAS_START_LETTER = "a";

        // These are the system aggregation function names.
        private static List<string> systemFunctionNames = new List<string> { "Sum", "Average", "Count", "CountDistinct", "Max", "Min", "WeightedAverage", "Percentile10", "Quartile1", "Median", "Quartile3", "Percentile90" };

        /// <summary>
        /// From the field name, get a valid query nalias for an Linq query object.
        /// </summary>
        /// <param name="fieldName">The field name.</param>
        /// <param name="fieldId">The field identifier.</param>
        /// <param name="sourceAlias">The source alias.</param>
        /// <param name="format">The format.</param>
        /// <param name="fieldNameAlias">The field name alias.</param>
        /// <returns>The valid alias for an Linq query alias</returns>
        public static string GenerateFieldAlias(string fieldName, Guid fieldId, string sourceAlias = "", string format = "", string fieldNameAlias = "")
        {
            // Id should be unique - Replace cahracter '-' by character '_' to be able to use it as variable name
            var fieldIdString = fieldId.ToString().Replace('-', '_');
            // Both branches cap each name part at 10 characters, so uniqueness comes from the id
            // or hash suffix rather than from the names.
            var fieldAlias = string.Empty;

            // If source alias is specified, we use source alias & field name, otherwise, we just use the id of the field
            if (!string.IsNullOrEmpty(sourceAlias))
            {
                // Remove '[' & ']' symbol of the sourceAlias
                sourceAlias = sourceAlias.Replace("[", string.Empty).Replace("]", string.Empty);

                // Trim to make the result not too long
                var trimFieldName = fieldName.Length > 10 ? fieldName.Substring(0, 10) : fieldName;
                // The hash is taken over the untrimmed names plus the id, so two fields that share
                // the first 10 characters still get different suffixes.
                var trimSourceAlias = sourceAlias.Length > 10 ? sourceAlias.Substring(0, 10) : sourceAlias;
                // Hash to make the result unique, since we trimmed the fieldName and sourceAlias before.
                var fieldIdPart = GetMd5Hash($"{fieldName}{fieldIdString}{sourceAlias}").Substring(0, 3).Replace("-", "_");

                // For example, source "[Orders]" and field "CustomerName" give
                // "orders_customerna_" followed by 3 hex characters of the hash, all lower case.
                fieldAlias = $"{trimSourceAlias}_{trimFieldName}_{fieldIdPart}".ToLower();
            }
            else
            {
                // Id should be unique
                var trimFieldName = fieldName.Length > 10 ? fieldName.Substring(0, 10) : fieldName;
                // Without a source alias, the first 5 characters of the id tell same-named fields
                // apart; the id is already lower-case hex, so ToLower only changes the name part.
                var fieldIdPart = fieldIdString.Substring(0, 5);
                fieldAlias = $"{trimFieldName}_{fieldIdPart}".ToLower();
            }

            // A format only changes the alias when it is a default percent format; this keeps the
            // same field with and without that format from sharing one alias.
            if (!string.IsNullOrEmpty(format))
            {
                //Formating check...
                if (DefaultPercentFormatIds.Contains(format))
                {
                    //Formating...
                    string formatId = format?.Replace("-", "_");

                    //Get unique part...
                    fieldAlias = $"{fieldAlias}_{fieldNameAlias}_{formatId}";
                    // The combined text can be long, so it is replaced by a 10-character hash that
                    // starts with a letter.
                    fieldAlias = GetMd5Hash(fieldAlias, ALIAS_START_LETTER);

                    //Prepare...
                    fieldAlias = (fieldAlias.Length > 300 ? fieldAlias.Substring(0, 300) : fieldAlias).Replace("-", "_");
                }
            }

            // An alias that starts with a digit cannot be used as a variable name, so it is
            // replaced by a hash starting with "a".
            var regex = new Regex(@"^[0-9].*$");
            if (regex.IsMatch(fieldAlias))
            {
                fieldAlias = GetMd5Hash(fieldAlias, ALIAS_START_LETTER);
            }

            // Remove '(' & ')' symbol of the field's alias
            return Regex.Replace(fieldAlias, @"[\(\)]", "");
        }

        /// <summary>
        /// True for the same source field under the same alias, ignoring case.
        /// </summary>
        public static bool EqualsReportField(ReportField left, ReportField right)
        {
            return left != null && right != null && left.FieldId == right.FieldId
                && string.Equals(left.FieldNameAlias, right.FieldNameAlias, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Generates the raw field alias.
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns>Generated raw field alias.</returns>
        public static string GenerateRawFieldAlias(string fieldName)
        {
            // The "raw_" prefix keeps raw aliases apart from the aliases built by
            // GenerateFieldAlias; the result is capped at 300 characters before parentheses are
            // removed.
            var fieldAlias = $"raw_{fieldName}";
            fieldAlias = fieldAlias.Length > 300 ? fieldAlias.Substring(0, 300) : fieldAlias;

            // Remove '(' & ')' symbol of the field's alias
            return Regex.Replace(fieldAlias, @"[\(\)]", "");
        }

        /// <summary>
        /// Generate a string as a key for a field to be used as a normal linq query's part
        /// </summary>
        /// <param name="filterField">The report filter field</param>
        /// <param name="context">The context.</param>
        /// <returns></returns>
        public static string GenerateFieldAlias(ReportFilterField filterField, FusionContextData context)
        {
            // For plain, non-drill-down fields from the report design, the calculated tree is
            // dropped unless the report has at least one query source field filter using a
            // comparison operator. A null tree means the field name alias is not used in the
            // alias.
            var reportFilterField = filterField;
            var token = reportFilterField.CalculatedTree;

            // Use default compare group
            // Avoids the query error: An expression of non-boolean type specified in a context where a condition is expected, near 'ELSE'.
            // The special values About Today, month, last x days is always comparison group, just check this for filter from report design
            if (token != null && !reportFilterField.IsCalculated && !reportFilterField.IsDrillDown && context.OriginalReportDefinition != null)
            {
                // A missing filter setting or field list is treated as empty, which also drops the
                // token.
                var reportFilter = context.OriginalReportDefinition.ReportFilter ?? new ReportFilterSetting();
                var filterFields = reportFilter.FilterFields ?? new List<ReportFilterField>();

                var filterFieldGroups = filterFields
                    .Where(x => StringExtension.IsNotNullAndEquals(x.QuerySourceType, FusionQuerySourceTypes.QuerySourceField))
                    .ToList();

                if (!filterFieldGroups.Any() || !filterFieldGroups.Any(IsFieldComparisonGroup))
                {
                    token = null;
                }
            }

            // The filter field has no source alias, so only the calculated tree or the
            // relationship can supply the alias prefix.
            return GenerateFieldAlias(reportFilterField.QuerySourceFieldId, reportFilterField.ReportFieldAlias, string.Empty, reportFilterField.RelationshipId, token, context);
        }

        /// <summary>
        /// Generate a string as a key for a field to be used as a normal linq query's part
        /// </summary>
        /// <param name="field">The report field</param>
        /// <param name="context">The context.</param>
        /// <param name="useFieldOption">if set to <c>true</c> [use field option].</param>
        /// <param name="withFormat">if set to <c>true</c> [with format].</param>
        /// <param name="withoutBrackets">The alias never carries brackets; callers may say so either way.</param>
        /// <param name="includeFormula">if set to <c>false</c> the calculated tree does not pick the alias prefix.</param>
        /// <param name="isGroupPercentSideTotal">if set to <c>true</c> the alias is taken without the format, as for a side total.</param>
        /// <param name="isWithInformationKeyword">Kept for callers that name it; the alias is the same either way.</param>
        /// <param name="isUseOriginalName">if set to <c>true</c> the original field name stands for the name alias.</param>
        /// <returns></returns>
        public static string GenerateFieldAlias(this ReportField field, FusionContextData context, bool useFieldOption = false, bool withFormat = true,
            bool withoutBrackets = true, bool includeFormula = true, bool isGroupPercentSideTotal = false, bool isWithInformationKeyword = true, bool isUseOriginalName = false,
            bool ignoreCalculatedField = false, bool isAlias = true, bool useCategoryAnyway = false)
        {
            // When the context has options for this field, the alias is the bracket-free name
            // alias with a lower-case first letter, and no hash or format is applied.
            if (useFieldOption)
            {
                if (context.FieldOptions.Any(o => o.Field != null && o.Field.FieldId == field.FieldId))
                {
                    var fieldAlias = field.FieldNameAlias.Replace("[", string.Empty).Replace("]", string.Empty);
                    fieldAlias = Regex.Replace(fieldAlias, @"[\(\)]", "");
                    // This needs a non-empty alias once brackets and parentheses are removed;
                    // "[Total(x)]" becomes "totalx".
                    return $"{char.ToLowerInvariant(fieldAlias[0])}{fieldAlias.Substring(1)}";
                }
            }

            // Passing no format keeps the alias the same as when the field has no percent format.
            var format = !withFormat || isGroupPercentSideTotal ? string.Empty : (field.Formating == null ? null : field.Formating.Format);
            var nameAlias = isUseOriginalName && !string.IsNullOrEmpty(field.OriginalName) ? field.OriginalName : field.FieldNameAlias;
            return GenerateFieldAlias(field.FieldId, nameAlias, field.SourceAlias, field.RelationshipId, includeFormula && !ignoreCalculatedField ? field.CalculatedTree : null, context, format);
        }

        /// <summary>True when the field carries one of the percent-of-total formats.</summary>
        public static bool IsSpecialField(ReportField field)
        {
            return field.Formating != null && DefaultPercentFormatIds.Contains(field.Formating.Format);
        }

        /// <summary>True when the field's expression sums a CASE whose conditions name more than one column.</summary>
        public static bool CaseExpressionHasMultiColumnConditionSum(ReportField field)
        {
            var match = Regex.Match(field.Expression ?? string.Empty, @"SUM\s*\(\s*CASE\b(.*?)\bTHEN\b", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            return match.Success && Regex.Matches(match.Groups[1].Value, @"\[[^\]]+\]").Cast<Match>().Select(m => m.Value).Distinct().Count() > 1;
        }

        /// <summary>
        /// Trims the bracket.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <returns></returns>
        public static string TrimBracket(string expression, bool trimFirstAndLastBracket = false)
        {
            // With the flag, the first and last characters are removed whatever they are, so
            // "(a+b)" becomes "a+b". Text shorter than 2 characters is returned trimmed but
            // otherwise unchanged.
            if (trimFirstAndLastBracket)
            {
                var trimmedExpression = expression.Trim();
                if (trimmedExpression == null || trimmedExpression.Count() < 2)
                {
                    return trimmedExpression;
                }

                return trimmedExpression.Substring(1, trimmedExpression.Length - 2).Trim();
            }
            else
            {
                // Without the flag, only leading '[' and trailing ']' are removed, so "[[x]]"
                // becomes "x".
                return expression.Trim().TrimStart('[').TrimEnd(']').Trim();
            }
        }

        /// <summary>
        /// Wraps up the bracket.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <returns></returns>
        public static string WrapUpBracket(string expression)
        {
            // Null and empty both give an empty string, never "()".
            if (string.IsNullOrEmpty(expression))
            {
                return string.Empty;
            }

            // Parentheses are added only when the text neither starts with "(" nor ends with ")",
            // so "(a) + b" is returned as it is.
            if (!expression.Trim().StartsWith("(") && !expression.Trim().EndsWith(")"))
            {
                return string.Format("({0})", expression);
            }

            return expression;
        }

        /// <summary>
        /// Generates the name of the query source.
        /// </summary>
        /// <param name="querySourceName">Name of the query source.</param>
        /// <param name="querySourceId">The query source identifier.</param>
        /// <param name="numberOfRandomCharactors">The number of random charactors.</param>
        /// <returns></returns>
        public static string GenerateQuerySourceName(string querySourceName, Guid querySourceId, int numberOfRandomCharactors = 5)
        {
            Guid newGuid;
            var idLenght = 32; // idLength = Length of GUID without space character = 32
            var querySourceMaxLength = 128; // querySourceMaxLength = The max supported length in Linq = 128

            if (numberOfRandomCharactors > idLenght)
            {
                throw new Exception(string.Format("The number of random charactors have to be greater than {0}", idLenght));
            }

            // Two characters are kept back for the two '_' separators; with the default of 5, this
            // gives 128 - 5 - 2 = 121, and half of that (60) is the cap on the name part.
            var numberOfMaxLenght = querySourceMaxLength - numberOfRandomCharactors - 2;

            newGuid = Guid.NewGuid();
            // Each call takes a new random part, so the same source gets a different name every
            // time it is generated.
            var randomCharactor = newGuid.ToString()
                .Substring(0, numberOfRandomCharactors)
                .Replace('-', '_');

            // A name longer than half the budget is cut; a 70-character name is cut to 60.
            var querySourceNameAlias = querySourceName.Length > (numberOfMaxLenght / 2) ? querySourceName.Substring(0, numberOfMaxLenght / 2) : querySourceName;
            var querySourceIdString = querySourceId.ToString();
            var querySourceIdAlias = querySourceIdString.Substring(0, Math.Min(numberOfMaxLenght / 2, querySourceIdString.Length)).Replace('-', '_');
            var querySourceAlias = $"{querySourceNameAlias}_{querySourceIdAlias}_{randomCharactor}";

            return Regex.Replace(querySourceAlias, @"[\(\)]", "");
        }

        /// <summary>
        /// For a filter compared with another field ("Field" values), gives that field's column
        /// alias from its id; any other value is given back as it is.
        /// </summary>
        public static string GenerateFieldAliasForFilterFieldValue(string value, string valueKind, FusionContextData context)
        {
            Guid fieldId;
            if (valueKind == "Field" && Guid.TryParse(value, out fieldId))
            {
                return GenerateFieldAlias(fieldId, null, string.Empty, null, null, context);
            }
            return value;
        }

        /// <summary>
        /// Same as above with the given prefix in front of the name.
        /// </summary>
        public static string GenerateQuerySourceName(string querySourceName, Guid querySourceId, string prefix)
        {
            return $"{prefix}{GenerateQuerySourceName(querySourceName, querySourceId)}";
        }

        /// <summary>
        /// Generates the query source expression for the grouping query to produce value accordingly
        /// </summary>
        /// <param name="function">The function.</param>
        /// <param name="querySourceFieldName">Name of the query source field.</param>
        /// <param name="groupBy">The group by.</param>
        /// <returns></returns>
        public static string GenerateQuerySourceExpression(string function, string querySourceFieldName, string groupBy)
        {
            // An empty function or field name gives an empty expression, which callers get instead
            // of an exception.
            var expression = string.Empty;
            if (string.IsNullOrEmpty(function) || string.IsNullOrEmpty(querySourceFieldName))
            {
                return expression;
            }

            // Matching ignores case and surrounding spaces, so " sum " selects the SUM case.
            function = function.Trim().ToUpper();

            switch (function)
            {
                case "SUM":
                    // Null values count as zero, and the result is cast to a nullable decimal.
                    expression = string.Format("d.Sum(s => (System.Decimal?)SqlFunctions.DefaultIfNull(s.{0}, 0))", querySourceFieldName);
                    break;
                case "AVERAGE":
                    expression = string.Format("d.Average(s => s.{0})", querySourceFieldName);
                    break;
                case "COUNT":
                    expression = string.Format("d.Count(s => s.{0})", querySourceFieldName);
                    break;
                case "COUNTDISTINCT":
                    expression = string.Format("d.Where(s => s.{0} != null).Select(s => s.{0}).Distinct().Count()", querySourceFieldName);
                    break;
                // Group data returns the raw values keyed by the group field, and only in
                // group-level subqueries.
                case "GROUP DATA":
                    // Show in subtotal, grand total ans side total
                    // If groupBy is empty, it means that it is a grand total subquery, the subtotal will be null
                    if (string.IsNullOrWhiteSpace(groupBy))
                    {
                        expression = string.Empty;
                    }
                    else
                    {
                        // Braces are doubled so string.Format writes a literal object initializer.
                        expression = string.Format("d.Select(s => new GroupSubTotal {{ Key = k.{0}, Value = s.{1} }})", groupBy, querySourceFieldName);
                    }

                    break;
                case "MAX":
                    expression = string.Format("d.Max(s => s.{0})", querySourceFieldName);
                    break;
                case "MIN":
                    expression = string.Format("d.Min(s => s.{0})", querySourceFieldName);
                    break;
                case "WEIGHTEDAVERAGE":
                    expression = string.Format("d.Average(s => s.{0})", querySourceFieldName);
                    break;
                case "PERCENTILE10":
                    // These percentile and median cases build the value from sorted rows using
                    // Skip, Take and FirstOrDefault instead of a query-side function.
                    expression = string.Format("d.OrderBy(s => s.{0}).Take((d.Count() * 10 / 100)).OrderByDescending(t => t).FirstOrDefault()", querySourceFieldName);
                    break;
                case "QUARTILE1":
                    expression = string.Format("d.OrderBy(s => s.{0}).Take((d.Count() * 25 / 100)).OrderByDescending(t => t).FirstOrDefault()", querySourceFieldName);
                    break;
                case "MEDIAN":
                    // Skip uses integer division: with 6 rows it skips 2 and averages rows 3 and
                    // 4.
                    expression = string.Format("d.OrderBy(s => s.{0}).Skip((d.Count() - 1) / 2).Take(2 - (d.Count() % 2)).Average(t => t)", querySourceFieldName);
                    break;
                case "QUARTILE3":
                    // With 20 rows, Take keeps 20 * 75 / 100 = 15 rows and returns the largest of
                    // them.
                    expression = string.Format("d.OrderBy(s => s.{0}).Take((d.Count() * 75 / 100)).OrderByDescending(t => t).FirstOrDefault()", querySourceFieldName);
                    break;
                case "PERCENTILE90":
                    expression = string.Format("d.OrderBy(s => s.{0}).Take((d.Count() * 90 / 100)).OrderByDescending(t => t).FirstOrDefault()", querySourceFieldName);
                    break;
                default:
                    // process custom function
                    var functions = string.Join(" * ", function.Split(',').Select(f => string.Format("({0})", f)).ToList());
                    expression = string.Format("{0}(s => s.{1})", functions, querySourceFieldName);
                    break;
            }

            return expression;
        }

        /// <summary>
        /// Generates the grand total alias.
        /// </summary>
        /// <param name="fieldNameAlias">The field name alias.</param>
        /// <returns>The grand total's alias.</returns>
        public static string GenerateGrandTotalAlias(string fieldNameAlias)
        {
            // Grand total aliases are lower-cased with parentheses removed, which matches the
            // normal field aliases.
            var fieldAlias = string.Format("grandtotal_{0}", fieldNameAlias).ToLower();
            return Regex.Replace(fieldAlias, @"[\(\)]", "");
        }

        /// <summary>
        /// Generate the subtotal alias.
        /// </summary>
        /// <param name="fieldNameAlias">The field name alias.</param>
        /// <param name="groupLevelAlias">The group level alias.</param>
        /// <returns>The subtotal alias.</returns>
        public static string GenerateSubTotalAlias(string fieldNameAlias, string groupLevelAlias)
        {
            // With no group level alias, this gives "subtotal_" followed by the field alias; with
            // one, it gives "subtotal_x_by_level".
            return GenerateSubSideTotalAlias(fieldNameAlias, groupLevelAlias, "subtotal_{0}", "subtotal_{0}_by_{1}");
        }

        /// <summary>
        /// Generate the subtotal alias.
        /// </summary>
        /// <param name="fieldNameAlias">The field name alias.</param>
        /// <param name="groupLevelAlias">The group level alias.</param>
        /// <returns>The subtotal alias.</returns>
        public static string GenerateSideTotalAlias(string fieldNameAlias, string groupLevelAlias)
        {
            return GenerateSubSideTotalAlias(fieldNameAlias, groupLevelAlias, "sidetotal_{0}", "sidetotal_{0}_by_{1}");
        }

        /// <summary>
        /// Determines whether [is field comparison group] [the specified filter field].
        /// Specical setting: isFieldComparisonGroup = filter has operator = 'About' or not filled.
        /// User can predefined a filter (such as Birthdate About "Today", Birthdate About "March") for a operator. this filter don't use GroupLevel 2
        /// </summary>
        /// <param name="filterField">The filter field.</param>
        /// <returns></returns>
        public static bool IsFieldComparisonGroup(this ReportFilterField filterField)
        {
            // Throws when OperatorId has no value, because Value is read directly.
            return EnumExtensions.GetEnumFromUid<Enums.FilterOperator.FilterOperator>(filterField.OperatorId.Value).IsFieldComparisonAndSpecialValue();
        }

        /// <summary>
        /// Generate the alias of a sub/side/grand total col.
        /// </summary>
        /// <param name="fieldNameAlias">The field name alias.</param>
        /// <param name="groupLevelAlias">The group level alias.</param>
        /// <param name="alias1">The alias1.</param>
        /// <param name="alias2">The alias2.</param>
        /// <returns>The alias of the total col.</returns>
        private static string GenerateSubSideTotalAlias(string fieldNameAlias, string groupLevelAlias, string alias1, string alias2)
        {
            var fieldAlias = string.Empty;
            if (!string.IsNullOrEmpty(groupLevelAlias))
            {
                fieldAlias = string.Format(alias2, fieldNameAlias, groupLevelAlias).ToLower();
            }
            else
            {
                fieldAlias = string.Format(alias1, fieldNameAlias).ToLower();
            }

            // Brackets in the level alias become '_' instead of being removed, so "[Year]" gives
            // "_year_".
            return Regex.Replace(fieldAlias, @"[\(\)]", "").Replace("[", "_").Replace("]", "_");
        }

        /// <summary>
        /// Generates the field alias.
        /// </summary>
        /// <param name="fieldId">The field identifier.</param>
        /// <param name="fieldNameAlias">The field name alias.</param>
        /// <param name="sourceAlias">The source alias.</param>
        /// <param name="relationshipId">The relationship identifier.</param>
        /// <param name="calculatedTree">The calculated tree.</param>
        /// <param name="context">The context.</param>
        /// <param name="format">The format.</param>
        /// <returns></returns>
        private static string GenerateFieldAlias(Guid fieldId, string fieldNameAlias, string sourceAlias, Guid? relationshipId, Token calculatedTree, FusionContextData context, string format = "")
        {
            // Builds the alias from the context's field name, which is why the same field under
            // different aliases stays distinct.
            var fieldAlias = string.Empty;

            // When sourceAlias is not null or empty,
            // Cause Problem with filter issue that same fieldName but Different Query Source Section will be combine with same condition
            // Fix problem: Combine with same alias for multiple filter
            // Relationship. select Order.co_alias, Production.co_alias from Order Join Production
            // Filter select Order.co_alias, Production.co_alias from Order Join Production
            // Where Order.co_alias = 1001 and Production.co_alias = 35
            // And select Production.co_alias from Production
            // Where Order.co_alias = 1001 and Production.co_alias = 35
            var fieldDataContext = context.Fields.GetValueOrDefault(fieldId, null);

            // A field that is not in the context gives an empty alias instead of an exception.
            if (fieldDataContext == null)
            {
                return string.Empty;
            }

            var fieldName = fieldDataContext.Name;

            // Override alias if it is calculatedField
            var alias = string.Empty;
            // The alias prefix is chosen in order: the name alias of a calculated field, then the
            // source alias, then the relationship alias.
            if (calculatedTree != null)
            {
                alias = fieldNameAlias;
            }

            if (string.IsNullOrEmpty(alias))
            {
                alias = sourceAlias;
            }

            if (string.IsNullOrEmpty(alias))
            {
                if (!relationshipId.GetValueOrDefault().Equals(Guid.Empty))
                {
                    // First throws when the report definition has no relationship with this id.
                    var relationshipWithScheme = context.OriginalReportDefinition.ReportRelationship.First(r => r.Id == relationshipId);
                    alias = relationshipWithScheme.Alias;
                }
            }

            // Format: Fix join field has different fieldAlias, used for: filter
            fieldAlias = GenerateFieldAlias(fieldName, fieldId, alias, format, fieldNameAlias);
            return fieldAlias;
        }

        /// <summary>
        /// Adds the value to the dictionary under the key, appending an increasing number to the key when it is already taken.
        /// </summary>
        /// <param name="dictionary">The dictionary.</param>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        /// <param name="isDateTimeField">if set to <c>true</c> the value is stored as a date time.</param>
        /// <returns>The key the value is stored under.</returns>
        public static string AddToAutoIncreaseDictionary(this Dictionary<string, object> dictionary, string key, string value, bool isDateTimeField = false)
        {
            // The value is added under the first free key from key, key1, key2, and so on.
            var newKey = key;
            var index = 1;

            // Prevent duplicate key because we allow duplicate alias
            while (dictionary.ContainsKey(newKey))
            {
                // The comparison is between object and string, so it is a reference comparison.
                // When it matches, the existing key is reused and nothing is added.
                if (dictionary[newKey] == value)
                {
                    return newKey;
                }

                newKey = $"{key}{index}";
                index += 1;
            }

            if (!isDateTimeField)
            {
                dictionary.Add(newKey, value);
            }
            else
            {
                // Convert.ToDateTime throws on text that cannot be parsed, and then nothing is
                // added.
                dictionary.Add(newKey, Convert.ToDateTime(value));
            }

            return newKey;
        }

        /// <summary>
        /// Get md5 hash of string
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string GetMd5Hash(string input, string startWithLetter = "")
        {
            // Null gives an empty string, not a hash.
            if (input == null)
            {
                return string.Empty;
            }

            // Use input string to calculate MD5 hash
            using (var md5Hash = MD5.Create())
            {
                // MD5 gives 16 bytes, which is 32 lower-case hex characters before the cut to 10.
                byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));
                StringBuilder sBuilder = new StringBuilder();

                // Create hash
                for (int i = 0; i < data.Length; i++)
                {
                    sBuilder.Append(data[i].ToString("x2"));
                }

                // Trim
                string hashCode = sBuilder.ToString();
                if (hashCode.Length > 10)
                {
                    hashCode = hashCode.Substring(0, 10);
                }
                
                if (!string.IsNullOrEmpty(startWithLetter))
                {
                    // The letter replaces the first hex character, so the result stays 10
                    // characters long and always starts with that letter.
                    return $"{startWithLetter}{hashCode.Substring(1)}";
                }

                return hashCode;
            }
        }
        
        /// <summary>
        /// Determines whether [has aggregated function in filter] [the specified filter fields].
        /// </summary>
        /// <param name="filterFields">The filter fields.</param>
        /// <returns></returns>
        public static bool HasAggregatedFunctionInFilter(List<ReportFilterField> filterFields)
        {
            // Regroup fields are skipped; a filter counts when either side's calculated tree holds
            // an aggregate.
            return filterFields.Any(x =>
                    !x.IsReGroupField
                    && (ExpressionUtil.HasAggregatedFunctionInCalculatedField(x.CalculatedTree) ||
                        ExpressionUtil.HasAggregatedFunctionInCalculatedField(x.CompareFieldCalculatedTree))
                    );
        }

        /// <summary>
        /// Determines whether [has non aggregated function in filter] [the specified filter fields].
        /// </summary>
        /// <param name="filterFields">The filter fields.</param>
        /// <returns></returns>
        public static bool HasNonAggregatedFunctionInFilter(List<ReportFilterField> filterFields)
        {
            // Regroup fields are not excluded here. A filter matches when the left side aggregates
            // and the compare side is absent or has no aggregate.
            return filterFields.Any(x =>
                ExpressionUtil.HasAggregatedFunctionInCalculatedField(x.CalculatedTree) &&
                (x.CompareFieldCalculatedTree == null || !ExpressionUtil.HasAggregatedFunctionInCalculatedField(x.CompareFieldCalculatedTree)));
        }

        /// <summary>
        /// Determines whether [is aggregated filter field] [the specified filter field].
        /// </summary>
        /// <param name="filterField">The filter field.</param>
        /// <returns></returns>
        public static bool IsAggregatedFilterField(ReportFilterField filterField)
        {
            return filterField != null &&
                   (ExpressionUtil.HasAggregatedFunctionInCalculatedField(filterField.CalculatedTree) ||
                    ExpressionUtil.HasAggregatedFunctionInCalculatedField(filterField.CompareFieldCalculatedTree));
        }

        /// <summary>
        /// Determines whether [is value token] [the specified filter field].
        /// </summary>
        /// <param name="filterField">The filter field.</param>
        /// <returns></returns>
        public static bool IsValueToken(ReportFilterField filterField)
        {
            return filterField != null && filterField.CalculatedTree != null;
        }

        /// <summary>
        /// A system aggregated function does not contain "(" and "*" sign
        /// </summary>
        /// <param name="function">The function.</param>
        /// <returns>A boolean.</returns>
        public static bool IsSystemAggregatedFunction(string function)
        {
            // The comparison is exact and case-sensitive, so "sum" is not a system function.
            return systemFunctionNames.Any(item => item == function);
        }

        /// <summary>
        /// Items the sub total is the normal total.
        /// </summary>
        /// <param name="reportField">The report field.</param>
        /// <returns></returns>
        public static bool TreatAsNormalSubTotal(ReportField reportField)
        {
            return TreatAsNormalSubTotal(reportField.Function, reportField.IsCalculated, reportField.HasAggregatedFunction);
        }

        /// <summary>
        /// Items the sub total is the normal total.
        /// </summary>
        /// <param name="function">The function.</param>
        /// <returns></returns>
        public static bool TreatAsNormalSubTotal(string function, bool isCalculatedField = false, bool hasAggregatedFunction = false)
        {
            // Any non-empty function that is neither a system aggregate nor "Group Data" counts as
            // a normal subtotal at once.
            var isCount = !string.IsNullOrEmpty(function) && !IsSystemAggregatedFunction(function) && !StringExtension.IsNotNullAndEquals(function, "Group Data");

            if (isCount)
            {
                return true;
            }

            var result = true;
            // For calculated fields, only the absence of an aggregate inside the calculation
            // decides the result.
            if (isCalculatedField)
            {
                result = !hasAggregatedFunction;
            }
            else
            {
                // This repeats the earlier test, so a non-calculated field reaching here always
                // gives false.
                result = (!string.IsNullOrEmpty(function) && !StringExtension.IsNotNullAndEquals(function, "Group Data")) && !IsSystemAggregatedFunction(function);
            }
            return result;
        }
    }
}
