/*
 * Holds miscellaneous display, join, timezone and export options as a plain data object with no
 * logic of its own. Every option appears twice, as a current value and a default value, so a
 * caller can compare the two or reset one from the other. An optional tenant id and a modification
 * time travel with the options. Nothing here validates or computes anything; whatever reads or
 * stores the object fills its properties.
 */
#region INCLUSIONS
using System;
#endregion INCLUSIONS

namespace MelsaLor.Framework.Models.Setting
{
    public class OtherSetting
    {
        /// <summary>
        /// The empty constructor leaves every bool false, every number zero and every string null
        /// until a caller assigns them.
        /// </summary>
        public OtherSetting()
        {
        }

        public bool SortColumnNameValue { get; set; }
        public bool SortColumnNameDefaultValue { get; set; }
        public bool TrimTimeInJoinsValue { get; set; }
        public bool TrimTimeInJoinsDefaultValue { get; set; }
        /// <summary>
        /// Both timezone offsets are doubles, so a fractional value such as 5.5 can be held as well
        /// as whole numbers.
        /// </summary>
        public double TimezoneForDataOffsetValue { get; set; }
        public double TimezoneForDataOffsetDefaultValue { get; set; }
        public double TimezoneForTimestampOffsetValue { get; set; }
        public double TimezoneForTimestampOffsetDefaultValue { get; set; }
        public bool ConvertNullToEmptyStringValue { get; set; }
        public bool ConvertNullToEmptyStringDefaultValue { get; set; }
        public bool ShowSchemaNameValue { get; set; }
        public bool ShowSchemaNameDefaultValue { get; set; }
        public bool ShowIntroductionTextValue { get; set; }
        public bool ShowIntroductionTextDefaultValue { get; set; }
        public string IntroductionTextValue { get; set; }
        public string IntroductionTextDefaultValue { get; set; }
        public string SendToDiskPathValue { get; set; }
        public string SendToDiskPathDefaultValue { get; set; }
        public int CommonFilterSettingValue { get; set; }
        public int CommonFilterSettingDefaultValue { get; set; }
        public bool MultipleSortOnGridHeaderValue { get; set; }
        public bool MultipleSortOnGridHeaderDefaultValue { get; set; }
        public bool ShowPreviewValue { get; set; }
        public bool ShowPreviewDefaultValue { get; set; }
        /// <summary>
        /// TenantId and Modified may stay null; nothing in this class sets them.
        /// </summary>
        public Guid? TenantId { get; set; }
        public DateTime? Modified { get; set; }
        public bool HideReportHeaderAndFooterValue { get; set; }
        public bool HideReportHeaderAndFooterDefaultValue { get; set; }
    }
}
