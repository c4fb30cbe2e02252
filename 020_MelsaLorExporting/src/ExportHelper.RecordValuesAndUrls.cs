/*
 * Turns export record values into display strings and builds hyperlinks for exported rows. Values
 * are looked up either directly by column name or through a fields mapping that turns a field
 * alias into the record key, then formatted by GetValueAsString, which writes null as the literal
 * "NULL". Sub-report URLs add master report identifiers to a resolved report-viewer URL. Custom
 * URLs first get their tokens filled from mapped record values and their equal-report-part markers
 * set to the current value, then are returned as they are or rebuilt on the viewer URL of the
 * report they name.
 */
namespace MelsaLor.Exporting
{
    using Framework.Constants;
    using Framework.Contracts;
    using Framework.Models.Exporting;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;

    public static partial class ExportHelper
    {
        public static string GetRecordValue(IDictionary<string, object> record, string columnName)
        {
            // A missing column gives an empty string, which callers can tell apart from the "NULL"
            // written for a column that is present but holds null.
            if (!record.ContainsKey(columnName))
            {
                return string.Empty;
            }

            return GetValueAsString(record[columnName]);
        }

        public static string GetValueAsString(object value)
        {
            if (value == null)
            {
                return "NULL";
            }

            if (value is bool)
            {
                // bool.ToString gives "True" or "False", so lowering yields "true" or "false".
                return value.ToString().ToLower();
            }

            if (value is Decimal)
            {
                // Keeps up to eight decimal places and drops trailing zeros, so 12.500m becomes
                // "12.5" and 3m becomes "3".
                return string.Format("{0:0.########}", value);
            }

            if (value is DateTime)
            {
                var date = (DateTime)value;
                // Uses a 12-hour clock with an AM/PM designator and no seconds, and pads neither
                // month, day nor hour.
                return date.ToString("M/d/yyyy h:mm tt");
            }

            return value.ToString();
        }

        public static bool IsNullValue(string value)
        {
            // Also matches a real string value that is literally "NULL".
            return value == "NULL";
        }

        public static string GetRecordValue(string fieldAlias, IDictionary<string, object> record, List<dynamic> fieldsMapping)
        {
            // The first mapping whose FieldAlias equals the alias wins, and an alias with no
            // mapping gives an empty string.
            var mappedItem = fieldsMapping.FirstOrDefault(m => m.FieldAlias == fieldAlias);
            if (mappedItem == null)
            {
                return string.Empty;
            }

            var recordKey = mappedItem.Alias.ToString();
            // Unlike the column-name overload, this does not check that the mapped key is present
            // in the record.
            return GetValueAsString(record[recordKey]);
        }

        public static string CreateSubReportUrl(
            dynamic subReportSetting, 
            IDictionary<string, object> record, 
            List<dynamic> fieldsMapping, 
            ExportSetting setting,
            Guid masterReportId, 
            Guid masterReportPartId,
            string containerName,
            int positionContainer)
        {
            var linkValue = subReportSetting.Id.Value.ToString().ToLower();
            var filterValues = GetMappingFields(subReportSetting.Value, fieldsMapping, record);
            var subUrl = setting.WebUrlResolver.ResolveUrl(setting.WebUrl?.TrimEnd('/'), WebUrlActionLink.ReportViewer, (Guid)subReportSetting.SubReportId, null);
            return string.Format("{0}&masterReportId={1}&linkValue={2}&masterReportPartId={3}&containerName={4}&positionContainer={5}", new object[] { subUrl, masterReportId, linkValue, masterReportPartId, containerName, GetContainerPosition(filterValues, positionContainer) });
        }

        public static string CreateCustomUrl(
            dynamic subReportSetting,
            IDictionary<string, object> record,
            List<dynamic> fieldsMapping,
            ExportSetting setting,
            string customUrl,
            string currentValue)
        {
            var tokenRegex = string.Format(@"<\[" + Constants.TokenRegexPattern + @"\]>", Constants.TokenKeyGroup);
            var equalRegex = @"<\[" + Constants.EqualReportPartRegexPattern + @"\]>";
            var regex = new Regex(tokenRegex);
            var matches = regex.Matches(customUrl);
            var regexEqualRp = new Regex(equalRegex);
            var equalRpMatches = regexEqualRp.Matches(customUrl);
            // Each pass replaces only the first remaining token in the string, so tokens are
            // filled in the order they appear, one value per match.
            foreach (Match match in matches)
            {
                var tokenKey = match.Groups[Constants.TokenKeyGroup].Value;
                var tokenValue = GetTokenValue(tokenKey, record, fieldsMapping);
                customUrl = regex.Replace(customUrl, tokenValue, 1);
            }
            if (equalRpMatches.Count > 0)
            {
                // Every equal-report-part marker gets the same current value.
                customUrl = regexEqualRp.Replace(customUrl, currentValue, equalRpMatches.Count);
            }
            // Absolute http or https links are returned with only the substitutions applied.
            if (IsExternalLink(customUrl))
            {
                return customUrl;
            }

            // Splits at the first '?', so filterString keeps the '?' and the whole query.
            var filterParamsIndex = customUrl.IndexOf('?');
            var contentLink = filterParamsIndex != -1 ? customUrl.Substring(0, filterParamsIndex) : customUrl;
            var filterString = filterParamsIndex != -1 ?
                customUrl.Substring(filterParamsIndex, customUrl.Length - filterParamsIndex) :
                string.Empty;
            // Removes a SubReportSettings parameter, with its leading '&' if present, up to the
            // first "]]]".
            filterString = Regex.Replace(filterString, @"(&)?SubReportSettings=\[\[.*?\]\]\]", string.Empty);

            // Case-insensitively takes the segment after Actions/ReportViewer/ or
            // Actions/ReportParts/. For example, ".../Actions/ReportViewer/a-b-c" yields "a-b-c",
            // which splits into three parts, so "a" and "c" are passed.
            var reportUrlMatch = Regex.Match(contentLink, @"(?i)(?<=(?:Actions/(?:ReportViewer|ReportParts)/))[\w-]+");
            if (reportUrlMatch.Success)
            {
                var customUrlSplit = reportUrlMatch.Groups[0].Value.Split('-');
                System.Guid? reportId;

                // One or two parts pass only the last, three parts pass the first and third, and any
                // other count passes the first three.
                switch (customUrlSplit.Length)
                {
                    case 1:
                    case 2:
                        reportId = setting.GetReportIdFunction(string.Empty, string.Empty, customUrlSplit[customUrlSplit.Length - 1], setting.CurrentTenant);
                        break;
                    case 3:
                        reportId = setting.GetReportIdFunction(customUrlSplit[0], string.Empty, customUrlSplit[2], setting.CurrentTenant);
                        break;
                    default:
                        reportId = setting.GetReportIdFunction(customUrlSplit[0], customUrlSplit[1], customUrlSplit[2], setting.CurrentTenant);
                        break;
                }

                // The cleaned query string is appended, so filters survive the rebuild.
                var customReportUrl = setting.WebUrlResolver.ResolveUrl(setting.WebUrl.TrimEnd('/'), WebUrlActionLink.ReportViewer, reportId, null);
                return string.Format("{0}{1}", customReportUrl, filterString);
            }
            else
            {
                // With no recognised report segment, the URL keeps any SubReportSettings
                // parameter.
                return customUrl;
            }
        }

        public static bool IsExternalLink(string link)
        {
            return link.StartsWith("http://") || link.StartsWith("https://");
        }

        public static string GetTokenValue(string token, IDictionary<string, object> record, List<dynamic> fieldsMapping)
        {
            return GetRecordValue(token, record, fieldsMapping);
        }
    }
}
