namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// General constants of the framework.
    /// </summary>
    public static class Constant
    {
        public const string UserFunctionParamsSeparator = ",";
        public const string UserFunctionParamsEscapeQuote = "'";
        public const string UserFunction_FunctionName = "FunctionName";

        public const string EmptyString = "";

        // Filter logic is parsed in the parser's own mode, as the query-tree filters do it.
        public const bool CaseSensitive = true;

        public const int INT_Zero = 0;
        public const int INT_One = 1;

        // Decimals that computed averages are rounded to, as many as an export shows.
        public const int ExportedDecimalsRoundingValue = 8;

        /// <summary>TempData key of the filter logic that the query tree's filter steps read.</summary>
        public const string HiddenFilterLogic = "filterLogic";

        // Culture set on the thread when no culture name is given.
        public const string DefaultCulture = "en-US";

        // Name of the category that lists reports and dashboards without one.
        public const string NoneCategoryName = "None";

        /// <summary>Keys of a report part's visualization properties.</summary>
        public static class VisualizationProperty
        {
            public const string GridDisplayType = "gridDisplayType";
        }
        public static readonly System.Globalization.CultureInfo DefaultCultureInfo = new System.Globalization.CultureInfo(DefaultCulture);

        // Message of the error thrown when no enum member carries a given Uid: {0} the Uid, {1} the enum type.
        public const string GetEnumExceptionMessage = "No member of {1} has the Uid {0}.";

        // Grid styles, as a grid part's generalInfo "view" holds them; the names are a choice the
        // callers leave open.
        public const string GRID_SIMPLE = "Simple";
        public const string GRID_PIVOT = GridStyle.Pivot;
        public const string GRID_DRILLDOWN = GridStyle.Drilldown;
        public const string GRID_HORIZONTAL_DRILLDOWN = "HorizontalDrilldown";

        // Type name of the grid report part, in the form of the chart part's "rpChart".
        public const string REPORT_PART_GRID = "rpGrid";

        // Separator of the values in a stored filter value list.
        public const string SPLIT_VALUE_SEPARATOR = "::";

        // [connection].[category].[query source].[field]: group 2 is the connection, group 3 runs
        // from the category to the query source, group 4 is the field.
        public const string FOUR_BLOCK_REGEX = @"(\[)([^\]]+)(\]\s*\.\s*\[[^\]]+\]\s*\.\s*\[[^\]]+\]\s*\.\s*\[)([^\]]+\])";

        public const bool DefaultExpand = false;

        // Names of the system settings.
        public const string CommandTimeout = "CommandTimeout";
        public const string BatchInserterSize = "BatchInserterSize";

        public const string EmailSentFailedMessage = "Sending the email \"{0}\" to {1} failed.";

        // Removed from JSON keys before they are matched to property names.
        public const string JsonCamelCaseUnderline = "_";

        // The description of the enum group whose members compare against a value, not a field.
        public const string SpecialValue = "Field Comparison";

        // Request header that names the tenant of an export's page requests.
        public const string TenantHeaderKey = "TenantId";

        // The double quote that encloses text in a filter value, and its HTML form.
        public static class CharacterCommon
        {
            public const string TextBracket = "\"";
        }

        public static class HtmlCharacter
        {
            public const string TextBracket = "&quot;";
        }

        // Placeholders of a filter value that stand for the current user and tenant.
        public static class Placeholder
        {
            public const string MyUserName = "{MyUserName}";
            public const string MyTenantId = "{MyTenantId}";
        }

        public static class ReportVersion
        {
            public const string MaximumNumberOfHistoryVersion = "10";
        }
        public const string QSsp = MelsaLor.Framework.Models.QuerySource.QuerySourceType_Procedure;

        /// <summary>CSS property names and values of the HTML export.</summary>
        public static class HtmlExporting
        {
            public static class CssAttribute
            {
                public const string BackgroundColor = "background-color";
                public const string BorderWidth = "border-width";
                public const string Color = "color";
                public const string FontFamily = "font-family";
                public const string FontSize = "font-size";
                public const string FontStyle = "font-style";
                public const string FontWeight = "font-weight";
                public const string Padding = "padding";
                public const string PageBreakAfter = "page-break-after";
                public const string TextAlign = "text-align";
                public const string TextDecoration = "text-decoration";
            }

            public static class CssValue
            {
                public const string Always = "always";
                public const string Bold = "bold";
                public const string Italic = "italic";
                public const string Underline = "underline";

                public static class FontAttr
                {
                    public const string HtmlRobotoFontFormat = "Roboto";
                }
            }
        }

        public static class CommonConstant
        {
            public const int One = 1;
        }

        public static class Estimator
        {
            public static class Delimiter
            {
                public const string StringForwardSlash = "/";
            }
        }

        // Names of the filter operators whose value a subscription shows as the operator's own key.
        public const string ReportPartFilterOperatorNameValue = "Value";
        public const string ReportPartFilterOperatorNameValueFrom = "ValueFrom";
        public const string ReportPartFilterOperatorNameValueTo = "ValueTo";
        public const string ReportPartFilterOperatorNameValueCriteria = "ValueCriteria";
        public const string ReportPartFilterOperatorNamePeriod = "Period";

        /// <summary>One line of a subscription's filter summary: field label, operator text, value.</summary>
        public const string SubscriptionFilterDisplayFormat = "{0} {1} {2}\n";

        // The licence modules that alert and schedule subscriptions need.
        public const string ModuleAlert = TelteraLicenseModule.Alerting;
        public const string ModuleSchedule = TelteraLicenseModule.Scheduling;

        public const string Comma = ",";
        // An empty CSV cell, and the quotes a CSV cell's text is written in.
        public const string Empty = EmptyString;
        public const string QuoteFormat = "\"{0}\"";
        public const int MaxInt = int.MaxValue;

        /// <summary>Joins the values of a parameter filter, as a stored filter value list does.</summary>
        public const string DefaultConnectingString = SPLIT_VALUE_SEPARATOR;

        // Preview rows: a calculated field's preview takes the default preview, a machine-learning run all rows.
        public const int DataRecordLimitNumber = TelteraKey.DefaultPreviewRecord;
        public const int MachineLearningRecord = int.MaxValue;

        // The date formats a filter value is read in.
        public const string InFilterDateFormat = "MM/dd/yyyy";
        public const string PostgreSqlDateFormat = "yyyy-MM-dd HH:mm:ss";
        public const string FullCultureDateFormat = "MM/dd/yyyy hh:mm:ss tt";
        public const string FullCultureDateFormat24h = "MM/dd/yyyy HH:mm:ss";

        public static class ReportDesigner
        {
            /// <summary>The keys of a report part's theme properties.</summary>
            public static class CommonKey
            {
                public const string YieldContentColumnDefinition = Models.ReportDesigner.ReportPartContent.ColorThemeKey;
                public const string IsDefaultTheme = Models.ReportDesigner.ReportPartContent.IsDefaultThemeKey;
            }
        }
        public const string SubReportFirstPartLinkAll = "All";

        /// <summary>
        /// The search-criterion key of the tenant filter in the paging builders.
        /// </summary>
        public const string KEYWORD_TENANT_ID = "TenantId";

        /// <summary>
        /// A search value that asks for no filter.
        /// </summary>
        public const string KEYWORD_ALL = "All";
    }
}
