/*
 * Checks filter operators given by Guid against filter values. IsFieldComparisonGroup maps a Guid
 * to its FilterOperator member and asks that member's extension method. ValidateFilterDataType
 * sorts the operator into single, two-value, multi-value or Like groups, splits the raw value into
 * parts, and then checks each part against the declared data type. TreeDotsOperators is a shared
 * static list of Guids for the six comparison operators plus Like.
 */
using MelsaLor.Framework.Enums.FilterOperator;
using MelsaLor.Framework.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Framework.Constants
{
    public static class FilterFieldOperator
    {
        /// <summary>
        /// Whether the operator compares the field with another field or a special value.
        /// </summary>
        public static bool IsFieldComparisonGroup(Guid? operatorId)
        {
            // A null id returns false before the Guid lookup runs.
            return operatorId.HasValue && EnumExtensions.GetEnumFromUid<Enums.FilterOperator.FilterOperator>(operatorId.Value).IsFieldComparisonAndSpecialValue();
        }

        /// <summary>
        /// A public static mutable list, so anything that changes it affects every later reader.
        /// </summary>
        public static List<Guid> TreeDotsOperators = new List<Guid>()
        {
            Enums.FilterOperator.FilterOperator.Equal.GetUid(),
            Enums.FilterOperator.FilterOperator.NotEqual.GetUid(),
            Enums.FilterOperator.FilterOperator.GreaterThan.GetUid(),
            Enums.FilterOperator.FilterOperator.GreaterThanOrEqual.GetUid(),
            Enums.FilterOperator.FilterOperator.LessThan.GetUid(),
            Enums.FilterOperator.FilterOperator.LessThanOrEqual.GetUid(),
            Enums.FilterOperator.FilterOperator.Like.GetUid(),
        };

        public static bool ValidateFilterDataType(Guid? operatorId, string dataType, string value)
        {
            // Null inputs are made empty first, which lets the blank check below treat null and
            // whitespace alike.
            dataType = dataType ?? string.Empty;
            value = value ?? string.Empty;
            if (string.IsNullOrWhiteSpace(dataType) || string.IsNullOrWhiteSpace(value) || !operatorId.HasValue)
            {
                // With nothing to check, the value passes. For example, a null operator or an
                // empty value returns true.
                return true;
            }

            List<Guid> operatorValidSingleValue = new List<Guid>
            {
                Enums.FilterOperator.FilterOperator.Equal.GetUid(),
                Enums.FilterOperator.FilterOperator.NotEqual.GetUid(),
                Enums.FilterOperator.FilterOperator.GreaterThan.GetUid(),
                Enums.FilterOperator.FilterOperator.GreaterThanOrEqual.GetUid(),
                Enums.FilterOperator.FilterOperator.LessThan.GetUid(),
                Enums.FilterOperator.FilterOperator.LessThanOrEqual.GetUid(),
                Enums.FilterOperator.FilterOperator.Yesterday.GetUid(),
                Enums.FilterOperator.FilterOperator.Last12Months.GetUid(),
                Enums.FilterOperator.FilterOperator.Last30Days.GetUid(),
                Enums.FilterOperator.FilterOperator.Last7Days.GetUid(),
                Enums.FilterOperator.FilterOperator.LastMonth.GetUid(),
                Enums.FilterOperator.FilterOperator.LastYear.GetUid(),
                Enums.FilterOperator.FilterOperator.MonthToDate.GetUid(),
                Enums.FilterOperator.FilterOperator.Next12Months.GetUid(),
                Enums.FilterOperator.FilterOperator.Next30Days.GetUid(),
                Enums.FilterOperator.FilterOperator.Next7Days.GetUid(),
                Enums.FilterOperator.FilterOperator.NextMonth.GetUid(),
                Enums.FilterOperator.FilterOperator.NextYear.GetUid(),
                Enums.FilterOperator.FilterOperator.ThisMonth.GetUid(),
                Enums.FilterOperator.FilterOperator.ThisYear.GetUid(),
                Enums.FilterOperator.FilterOperator.Today.GetUid(),
                Enums.FilterOperator.FilterOperator.Tomorrow.GetUid(),
                Enums.FilterOperator.FilterOperator.YearToDate.GetUid()

            };

            List<Guid> operatorValidTwoValue = new List<Guid>
            {
                Enums.FilterOperator.FilterOperator.Between.GetUid(),
                Enums.FilterOperator.FilterOperator.NotBetween.GetUid()
            };

            List<Guid> operatorValidMultipleValue = new List<Guid>
            {
                Enums.FilterOperator.FilterOperator.In.GetUid(),
                Enums.FilterOperator.FilterOperator.NotIn.GetUid(),
                Enums.FilterOperator.FilterOperator.OneOf.GetUid()
            };

            List<Guid> operatorValidStringSingleValue = new List<Guid>
            {
                Enums.FilterOperator.FilterOperator.Like.GetUid()
            };

            // An operator that is in none of the four groups fails, even when the value would
            // parse.
            if (!operatorValidSingleValue.Contains(operatorId.Value) && !operatorValidTwoValue.Contains(operatorId.Value) && !operatorValidMultipleValue.Contains(operatorId.Value) && !operatorValidStringSingleValue.Contains(operatorId.Value))
            {
                return false;
            }

            if (operatorValidStringSingleValue.Contains(operatorId.Value))
            {
                // Like is always checked under the string branch, whatever data type the caller
                // gave.
                dataType = "xStringx";
            }

            List<string> valueToValidation = new List<string>();
            if (operatorValidMultipleValue.Contains(operatorId.Value))
            {
                // A whole value of "NULL", in any case, is kept as a single part and is not split.
                if (value.Equals("NULL", StringComparison.OrdinalIgnoreCase))
                {
                    valueToValidation.Add(value);
                }
                else
                {
                    // Entries are split on character 30. Each entry is then split on character 31,
                    // and only its last piece is kept. For example, "a" + (char)31 + "5" +
                    // (char)30 + "7" gives the parts "5" and "7". Empty entries and empty last
                    // pieces are dropped.
                    string[] valueSplit = value.Split((char)30);
                    for (int i = 0; i < valueSplit.Length; i++)
                    {
                        string item = valueSplit[i];
                        if (!string.IsNullOrEmpty(item))
                        {
                            string[] inValue = item.Split((char)31);
                            string inLastValue = inValue[inValue.Length - 1];
                            if (!string.IsNullOrEmpty(inLastValue))
                            {
                                valueToValidation.Add(inLastValue);
                            }
                        }
                    }
                }
            }
            else
            {
                // In this branch, parts are kept even when empty. For example, Between with "10" +
                // (char)30 + "20" gives "10" and "20", but a trailing separator adds "" and that
                // part then fails to parse.
                valueToValidation.AddRange(value.Split((char)30));
            }

            // Data types other than the string and DateTime names skip both loops and stay true.
            bool result = true;

            if (dataType.Equals("xStringx", StringComparison.OrdinalIgnoreCase) || dataType.Equals("System.String", StringComparison.OrdinalIgnoreCase))
            {
                foreach (string valueItem in valueToValidation)
                {
                    // The five tokens are skipped on an exact match with case ignored. The last
                    // three are skipped whenever they appear anywhere in the part, using a
                    // case-sensitive match. Every other part must parse as a decimal.
                    if (!valueItem.Equals("NULL", StringComparison.OrdinalIgnoreCase) && !valueItem.Equals("xnullx", StringComparison.OrdinalIgnoreCase) && !valueItem.Equals("xnonex", StringComparison.OrdinalIgnoreCase) && !valueItem.Equals("xauthuserx", StringComparison.OrdinalIgnoreCase) && !valueItem.Equals("xauthemailx", StringComparison.OrdinalIgnoreCase)
                       && !valueItem.Contains("xchoosex") && !valueItem.Contains("cusx") && !valueItem.Contains("yearsx"))
                    {
                        decimal convertedValue;
                        result = decimal.TryParse(valueItem, out convertedValue);
                        if (!result)
                        {
                            // The first part that fails ends the loop, so result is false.
                            break;
                        }
                    }
                }
            }
            else if (dataType.Equals("System.DateTime", StringComparison.OrdinalIgnoreCase))
            {
                foreach (string valueItem in valueToValidation)
                {
                    if (!valueItem.Equals("NULL", StringComparison.OrdinalIgnoreCase) && !valueItem.Equals("xnullx", StringComparison.OrdinalIgnoreCase) && !valueItem.Equals("xnonex", StringComparison.OrdinalIgnoreCase) && !valueItem.Equals("xauthuserx", StringComparison.OrdinalIgnoreCase) && !valueItem.Equals("xauthemailx", StringComparison.OrdinalIgnoreCase)
                        && !valueItem.Contains("xchoosex") && !valueItem.Contains("cusx") && !valueItem.Contains("yearsx"))
                    {
                        DateTime convertedValue;
                        // DateTime.TryParse uses the current culture, so whether a date string
                        // passes can depend on where the code runs.
                        result = DateTime.TryParse(valueItem, out convertedValue);
                        if (!result)
                        {
                            break;
                        }
                    }
                }
            }

            return result;
        }
    }
}
