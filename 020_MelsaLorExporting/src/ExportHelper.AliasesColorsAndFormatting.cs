/*
 * Helpers for report export that build column alias lists, decide alternating cell coloring, turn
 * cell text into typed values, pick conditional-format text and download images. The methods are
 * static and share no state. GetAllTableFieldsNameAlias builds on the grouping alias method.
 * GetFormattedResult first normalizes dates and bits, then matches rules through CompareRange and
 * CompareValue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Logging;

namespace MelsaLor.Exporting
{
    public static partial class ExportHelper
    {
        public static List<string> GetGroupingWithoutSeparatedFieldsNameAlias(List<ReportField> groupingFields, List<ReportField> separatedFields)
        {
            var idAliases = groupingFields.Select(a => a.FieldNameAlias);
            IEnumerable<string> separatedFieldsIdAliases = separatedFields.Select(a => a.FieldNameAlias);
            // Except is a set operation, so it drops the separated aliases and also repeated
            // grouping aliases, keeping first-seen order: grouping [A, B, A, C] minus separated
            // [B] gives [A, C].
            idAliases = idAliases.Except(separatedFieldsIdAliases);

            return idAliases.ToList();

        }

        public static List<string> GetAllTableFieldsNameAlias(List<ReportField> groupingFields, List<ReportField> separatedFields, List<ReportField> calculatedFields)
        {
            List<string> groupingIdAliases = GetGroupingWithoutSeparatedFieldsNameAlias(groupingFields, separatedFields);

            List<string> allIdAliases = new List<string>(groupingIdAliases);
            // Calculated aliases go after the grouping ones and are not deduplicated against them.
            allIdAliases.AddRange(calculatedFields.Select(a => a.FieldNameAlias));
            return allIdAliases;
        }

        public static bool IsOddNumber(int number)
        {
            // Using != 0 rather than == 1 keeps negative odd numbers odd, since -3 % 2 is -1.
            return number % 2 != 0;
        }

        public static bool CheckHasColor(bool alternatingColumn, bool alternatingRow, bool? oddColumn, bool? oddRow)
        {
            var result = false;

            // With neither parity known there is no color, even if alternation is on; a single
            // null parity is later read as even through IsTrue.
            if (oddColumn == null && oddRow == null)
                return result;

            // Each enabled axis compares the running result with that axis's parity. With both
            // axes on this gives a checkerboard: even column and even row gives false == false
            // (true), then true == false, so false; odd column and even row gives false, then
            // false == false, so true.
            if (alternatingColumn)
                result = result == IsTrue(oddColumn);

            if (alternatingRow)
                result = result == IsTrue(oddRow);

            return result;
        }

        public static bool IsTrue(bool? value)
        {
            if (value.HasValue)
            {
                return value.Value;
            }

            return false;
        }

        public static string RemovePx(string value)
        {
            // Strings of two characters or fewer, such as "px" itself, come back unchanged; longer
            // ones lose every "px", so "12px" becomes "12".
            if (!string.IsNullOrEmpty(value) && value.Length > 2)
            {
                return value.Replace("px", string.Empty);
            }
            return value;
        }

        public static object FormatDataType(string value, string dataType)
        {
            if (string.IsNullOrEmpty(value))
                return value;

            if (string.Equals(dataType, FieldDataTypes.DATA_TYPE_INT) ||
                string.Equals(dataType, FieldDataTypes.DATA_TYPE_MONEY))
            {
                decimal result;
                // A fixed en-US culture with NumberStyles.Any accepts thousands separators and
                // currency signs, so "1,234.50" becomes 1234.50m. Text that does not parse falls
                // through and is returned as the original string.
                if (decimal.TryParse(value, NumberStyles.Any, new CultureInfo("en-US"), out result))
                {
                    return result;
                }
            }
            else if (string.Equals(dataType, FieldDataTypes.DATA_TYPE_BIT))
            {
                Boolean result;
                if (Boolean.TryParse(value, out result))
                {
                    return result;
                }
            }

            return value;
        }

        public static string GetFormattedResult(string data, string dataType, List<FormatRule> formatRules, object percentValue = null, string format = "")
        {
            if (string.IsNullOrEmpty(data) || formatRules == null || formatRules.Count == 0)
            {
                return string.Empty;
            }

            DateTime dateTime;
            // DateTime.TryParse uses the current culture. Only a parsed date can be reduced to a
            // part; an unknown format leaves data and dataType as they were.
            if (DateTime.TryParse(data, out dateTime))
            {
                switch (format)
                {
                    case "Year":
                        data = dateTime.Year.ToString();
                        dataType = FieldDataTypes.DATA_TYPE_INT;
                        break;
                    case "Month":
                        data = dateTime.Month.ToString();
                        dataType = FieldDataTypes.DATA_TYPE_INT;
                        break;
                    case "Day":
                        data = dateTime.Day.ToString();
                        dataType = FieldDataTypes.DATA_TYPE_INT;
                        break;
                    case "Quarter":
                        // The month is divided as a double so the ceiling works: August gives 8 /
                        // 3 ≈ 2.67, which rounds up to quarter 3.
                        var quarter = Math.Ceiling((double)dateTime.Month / 3);
                        data = quarter.ToString();
                        dataType = FieldDataTypes.DATA_TYPE_INT;
                        break;
                }
            }
            else
            {
                if (string.Equals(dataType, FieldDataTypes.DATA_TYPE_BIT))
                {
                    // Non-date bit values are compared as integers by the rule matchers.
                    dataType = FieldDataTypes.DATA_TYPE_INT;
                }
            }

            // Rules are tried in a fixed priority, and the first match returns its text. Percent
            // ranges come first, and only when a percent value is given. Then come value ranges,
            // then exact values, each in list order.
            if (percentValue != null)
            {
                foreach (var rule in formatRules.OfType<RangePercentRule>())
                {
                    if (CompareRange(rule.From, rule.To, percentValue, dataType))
                    {
                        return rule.Text;
                    }
                }
            }

            foreach (var rule in formatRules.OfType<RangeValueRule>())
            {
                if (CompareRange(rule.From, rule.To, data, dataType))
                {
                    return rule.Text;
                }
            }

            foreach (var rule in formatRules.OfType<ValueRule>())
            {
                if (CompareValue(rule.Value, data, dataType))
                {
                    return rule.Text;
                }
            }

            return string.Empty;
        }

        public static byte[] GetImageFromUrl(string url, ILog logger, bool isExternal, string webUrl)
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    // Non-external URLs are resolved relative to webUrl, so webUrl must be an
                    // absolute URI there.
                    var requestUri = isExternal ? new Uri(url) : new Uri(new Uri(webUrl), url);
                    byte[] data = wc.DownloadData(requestUri);
                    return data;
                }
            }
            catch (Exception e)
            {
                if (logger != null)
                {
                    logger.Error($"Cannot load image from url {url}", e);
                }
            }
            
            // On any failure the error is logged, and the caller gets a one-byte array rather than
            // null or an empty array.
            return new byte[] {0};
        }
    }
}
