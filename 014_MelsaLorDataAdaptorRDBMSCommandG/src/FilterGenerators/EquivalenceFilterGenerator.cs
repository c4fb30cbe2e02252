/*
 * Builds equality and inequality SQL conditions for values that arrive as a ',,'-separated list.
 * The Tree methods route to BuildMultiValueCondition, and every other public Equals and NotEquals
 * method routes to BuildCondition, with the flag false for the NotEquals family. Equal matches are
 * joined through OR templates and not-equal matches through AND templates. The markers _IZB_BLANK_
 * and _IZB_NULL_ select blank or null checks, and the template for those checks depends on whether
 * DataType is 'text'. Each result is wrapped in SubQueryFormat.
 */
using System.Linq;
using System.Text;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators
{
    public class EquivalenceFilterGenerator : FilterGeneratorBase
    {
        public EquivalenceFilterGenerator()
        {
        }

        public string EqualsManualEntry(string value, string fieldName)
        {
            return BuildCondition(value, fieldName);
        }

        public string EqualsManualEntryNoAutoComplete(string value, string fieldName)
        {
            return BuildCondition(value, fieldName);
            
        }

        public string EqualsSelection(string value, string fieldName)
        {
            return BuildCondition(value, fieldName);
        }

        public string EqualsCheckbox(string value, string fieldName)
        {
            return BuildCondition(value, fieldName);
        }

        public string EqualsPopup(string value, string fieldName)
        {
            return BuildCondition(value, fieldName);
        }

        public string EqualsTree(string value, string fieldName)
        {
            return BuildMultiValueCondition(value, fieldName);
        }

        public string NotEqualsManualEntry(string value, string fieldName)
        {
            return BuildCondition(value, fieldName, false);
        }

        public string NotEqualsManualEntryNoAutoComplete(string value, string fieldName)
        {
            return BuildCondition(value, fieldName, false);
        }

        public string NotEqualsSelection(string value, string fieldName)
        {
            return BuildCondition(value, fieldName, false);
        }

        public string NotEqualsPopup(string value, string fieldName)
        {
            return BuildCondition(value, fieldName, false);
        }

        public string NotEqualsCheckbox(string value, string fieldName)
        {
            return BuildCondition(value, fieldName, false);
        }

        public string NotEqualsTree(string value, string fieldName)
        {
            return BuildMultiValueCondition(value, fieldName, false);
        }

        /// <summary>
        /// Picks the text-specific blank check when DataType equals 'text' ignoring case, and the
        /// general one otherwise. The next three properties apply the same rule for not-blank, null
        /// and not-null.
        /// </summary>
        private string CheckBlankFormat
        {
            get
            {
                if (!"text".Equals(DataType, System.StringComparison.OrdinalIgnoreCase))
                {
                    return FunctionFormat.CheckBlankFormat;
                }
                return FunctionFormat.CheckBlankFormatText;
            }
        }

        private string CheckNotBlankFormat
        {
            get
            {
                if (!"text".Equals(DataType, System.StringComparison.OrdinalIgnoreCase))
                {
                    return FunctionFormat.CheckNotBlankFormat;
                }
                return FunctionFormat.CheckNotBlankFormatText;
            }
        }

        private string CheckNullFormat
        {
            get
            {
                if (!"text".Equals(DataType, System.StringComparison.OrdinalIgnoreCase))
                {
                    return FunctionFormat.CheckNullFormat;
                }
                return FunctionFormat.CheckNullFormatText;
            }
        }

        private string CheckNotNullFormat
        {
            get
            {
                if (!"text".Equals(DataType, System.StringComparison.OrdinalIgnoreCase))
                {
                    return FunctionFormat.CheckNotNullFormat;
                }
                return FunctionFormat.CheckNotNullFormatText;
            }
        }

        /// <summary>
        /// Ignores both arguments and returns an always-true condition.
        /// </summary>
        public string TrueCondition(string value, string fieldName)
        {
            return "1 = 1";
        }

        /// <summary>
        /// Splits values on ',,', so 'a,,b' gives the items a and b, while a single comma stays
        /// inside an item. Each item appends one templated clause.
        /// </summary>
        private string BuildCondition(string values, string fieldName, bool isEquals = true)
        {
            var conditionBuilder = new StringBuilder();
            if (!string.IsNullOrEmpty(values))
            {
                // A value made only of separators, such as ',,', passes the empty check but yields
                // no items, which leaves an empty condition.
                var valueItems = values.Split(new[] { ",," }, System.StringSplitOptions.RemoveEmptyEntries);
                for (var i = 0; i < valueItems.Length; i += 1)
                {
                    var value = valueItems[i];
                    // Markers are matched after ToUpper, so '_izb_blank_' also counts.
                    if (value.ToUpper().Equals("_IZB_BLANK_"))
                    {
                        // Formats in two passes. First the check template is inserted into the OR
                        // or AND connector template, and then AppendFormat fills any {0} in the
                        // result with the field name, since placeholders inside an inserted
                        // argument survive the first pass unchanged.
                        conditionBuilder.AppendFormat(isEquals ? string.Format(FunctionFormat.OrConditionFormat, CheckBlankFormat) : string.Format(FunctionFormat.AndConditionFormat, CheckNotBlankFormat), fieldName);
                    }
                    else if (value.ToUpper().Equals("_IZB_NULL_"))
                    {
                        conditionBuilder.AppendFormat(isEquals ? string.Format(FunctionFormat.OrConditionFormat, CheckNullFormat) : string.Format(FunctionFormat.AndConditionFormat, CheckNotNullFormat), fieldName);
                    }
                    else
                    {
                        // Ordinary values go in as {1}, beside the field name as {0}, through
                        // EqualsCondition or NotEqualCondition.
                        conditionBuilder.AppendFormat(isEquals ? FunctionFormat.EqualsCondition : FunctionFormat.NotEqualCondition, fieldName, value);
                    }
                }
            }
            else
            {
                // Empty input means no restriction for equality, through the always-true '1 = 1',
                // and NotMatchCondition for inequality.
                conditionBuilder.Append(isEquals ? "1 = 1" : FunctionFormat.NotMatchCondition);
            }

            // A trailing connector left by the last clause is cut, so 'x OR y OR' becomes 'x OR
            // y', and a trailing ' AND' is cut the same way.
            var condition = conditionBuilder.ToString().Trim();
            if (condition.EndsWith(" OR"))
            {
                condition = condition.Substring(0, condition.Length - 3);
            }

            if (condition.EndsWith(" AND"))
            {
                condition = condition.Substring(0, condition.Length - 4);
            }

            return string.Format(FunctionFormat.SubQueryFormat, condition);
        }

        /// <summary>
        /// Works like BuildCondition, but each item may hold several parts joined by
        /// &lt;&lt;BIDATA_DELIMITER&gt;&gt;, and only the last part is compared. For example,
        /// 'p&lt;&lt;BIDATA_DELIMITER&gt;&gt;q' compares q.
        /// </summary>
        private string BuildMultiValueCondition(string values, string fieldName, bool isEquals = true)
        {
            var conditionBuilder = new StringBuilder();
            if (!string.IsNullOrEmpty(values))
            {
                var valueItems = values.Split(new[] { ",," }, System.StringSplitOptions.RemoveEmptyEntries);
                for (var i = 0; i < valueItems.Length; i += 1)
                {
                    var value = valueItems[i];
                    if (!string.IsNullOrEmpty(values))
                    {
                        var dataValue = value.Split(new[] { "<<BIDATA_DELIMITER>>" }, System.StringSplitOptions.RemoveEmptyEntries).Last();
                        // All items but the last use the OR or AND connector templates. The last
                        // item uses ConditionFormat with EqualsField or NotEqualField instead, and
                        // unlike BuildCondition the text is not trimmed afterwards.
                        if (i != valueItems.Length - 1)
                        {
                            if (dataValue.ToUpper().Equals("_IZB_BLANK_"))
                            {
                                conditionBuilder.AppendFormat(isEquals ? string.Format(FunctionFormat.OrConditionFormat, CheckBlankFormat) : string.Format(FunctionFormat.AndConditionFormat, CheckNotBlankFormat), fieldName);
                            }
                            else if (dataValue.ToUpper().Equals("_IZB_NULL_"))
                            {
                                conditionBuilder.AppendFormat(isEquals ? string.Format(FunctionFormat.OrConditionFormat, CheckNullFormat) : string.Format(FunctionFormat.AndConditionFormat, CheckNotNullFormat), fieldName);
                            }
                            else
                            {
                                conditionBuilder.AppendFormat(isEquals ? FunctionFormat.EqualsCondition : FunctionFormat.NotEqualCondition, fieldName, dataValue);
                            }
                        }
                        else
                        {
                            if (dataValue.ToUpper().Equals("_IZB_BLANK_"))
                            {
                                conditionBuilder.AppendFormat(isEquals ? string.Format(FunctionFormat.ConditionFormat, CheckBlankFormat) : string.Format(FunctionFormat.ConditionFormat, CheckNotBlankFormat), fieldName);
                            }
                            else if (dataValue.ToUpper().Equals("_IZB_NULL_"))
                            {
                                conditionBuilder.AppendFormat(isEquals ? string.Format(FunctionFormat.ConditionFormat, CheckNullFormat) : string.Format(FunctionFormat.ConditionFormat, CheckNotNullFormat), fieldName);
                            }
                            else
                            {
                                conditionBuilder.AppendFormat(isEquals ? FunctionFormat.EqualsField : FunctionFormat.NotEqualField, fieldName, dataValue);
                            }
                        }
                    }
                }
            }
            else
            {
                // Same empty-input rule as BuildCondition.
                conditionBuilder.Append(isEquals ? "1 = 1" : FunctionFormat.NotMatchCondition);
            }

            return string.Format(FunctionFormat.SubQueryFormat, conditionBuilder.ToString());
        }
    }
}
