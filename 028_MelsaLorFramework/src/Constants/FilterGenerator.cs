/*
 * Collects fixed tokens for report filters, such as the [ALL], [BLANK] and [NULL] values,
 * current-user style variables, AND/OR operators, date patterns and namespace names, and turns
 * context variables into filter text. GetSpecificSystemVariableValue either joins every variable
 * into one comma list or takes the first variable's value and passes it through
 * GetSingleFilterValue, which keeps only the part before the first comma. Neither method keeps
 * state, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Framework.Constants
{
    public static class FilterGenerator
    {
        public const string All = "[ALL]";

        public const string Blank = "[BLANK]";

        public const string Null = "[NULL]";

        public const string CurrentUser = "[Current User]";

        public const string CurrentTenant = "[Current Tenant]";

        public const string CurrentRole = "[Current Role]";

        /// <summary>
        /// These three prefixes are open-ended, unlike CurrentUser and the other full tokens above,
        /// which end with "]".
        /// </summary>
        public const string RolePrefix = "[Role:";

        public const string UserPrefix = "[User:";

        public const string TenantPrefix = "[Tenant:";

        public const string Error = "[ERROR]";

        public const string FieldSeparator = "##";

        public const string BackSlashSeperator = @"\";

        /// <summary>
        /// Plain strings that the compiler never checks against any real namespace, so they must be
        /// kept in step by hand.
        /// </summary>
        public const string NamespaceFilterGeneratorRDBMS = "MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators";

        public const string NamespaceFilterGeneratorCore = "MelsaLor.Core.QueryEngine.NodeExecutors.FilterGenerators";

        public const string NamespaceDateTimeGeneratorRDBMS = "MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators.DateTimeGenerators";

        public const string NamespaceDateTimeGeneratorCore = "MelsaLor.Core.QueryEngine.NodeExecutors.FilterGenerators.DateTimeGenerators";

        public const string FieldComparisonGroup = "Field Comparison";

        public const string DateTimeGroup = "Date & Time";

        public const string InTimePeriod = "InTimePeriod";

        public const string And = "AND";

        public const string Or = "OR";

        /// <summary>
        /// HH is the 24-hour clock; the next pattern adds ".fff" milliseconds, so one moment
        /// written with both differs only in that suffix, while yyyy-MM-dd drops the time.
        /// </summary>
        public const string DateTimeFormatyyyyMMddHHmmss = "yyyy-MM-dd HH:mm:ss";

        public const string DateTimeFormatyyyyMMddHHmmssfff = "yyyy-MM-dd HH:mm:ss.fff";

        public const string DateTimeFormatyyyyMMdd = "yyyy-MM-dd";
        
        public const string FiscalYear = "FiscalYear";

        public const string FiscalQuarter = "FiscalQuarter";
        
        public const string FilterSettingMultipleValues = "multiple";

        public const string True = "true";

        public const string False = "false";

        public const string SYS_REFCURSOR = "SYS_REFCURSOR";

        public const string REF_CURSOR = "REF CURSOR";

        /// <summary>
        /// Readonly fixes only the reference: Add or Remove can still change the list for every
        /// reader. It holds All, Blank and Null in that order.
        /// </summary>
        public static readonly List<string> CommonValues = new List<string>()
        {
             All,
             Blank,
             Null
        };

        /// <summary>
        /// In multiple-value mode, every context value is joined with commas, for example "A,B,C",
        /// and an empty sequence gives "". Otherwise only the first value is used and trimmed to a
        /// single value. Either way mapToContextVariable picks the persistent value, else the
        /// display value.
        /// </summary>
        public static string GetSpecificSystemVariableValue(ReportFilterField filterField,
            IEnumerable<IContextVariable> systemVariables, bool mapToContextVariable)
        {
            if (filterField.OperatorSetting.IsNotNullAndEquals(FilterSettingMultipleValues))
            {
                // The projection runs once per variable as Join enumerates it, keeping the order
                // of systemVariables; with mapToContextVariable true, persistent values "A" and
                // "B" give "A,B".
                return string.Join(",", systemVariables.Select(sys => mapToContextVariable ? sys.PersistentValue : sys.DisplayValue));
            }

            // FirstOrDefault gives null on an empty sequence, and ?. then passes null on instead
            // of throwing.
            return GetSingleFilterValue(mapToContextVariable ? systemVariables.FirstOrDefault()?.PersistentValue : systemVariables.FirstOrDefault()?.DisplayValue);
        }

        public static string GetSingleFilterValue(string values)
        {
            // Splits on every comma with empty parts kept, so ",B" yields two parts and the result
            // is the empty first part.
            var valuesSplit = values.NullToEmpty().Split(new[] { "," }, StringSplitOptions.None);

            // With more than one part the first is returned untrimmed, so " A,B" gives " A"; with
            // no comma the argument itself is returned, not the split copy.
            return valuesSplit.Count() > 1 ? valuesSplit.FirstOrDefault().NullToEmpty() : values;
        }
    }
}
