using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.SystemRepository.RDBMS.Oracle
{
    /// <summary>
    /// The setting columns of the Oracle settings table (see QueryCommand.GetAdvancedSettings),
    /// grouped by what they set, and how a query source or field row takes them over from it.
    /// </summary>
    public static class AdvancedSetting
    {
        /// <summary>
        /// A list of setting columns; + joins two lists, keeping each column once.
        /// </summary>
        public class SettingColumns : List<string>
        {
            public SettingColumns(IEnumerable<string> columns) : base(columns)
            {
            }

            public static SettingColumns operator +(SettingColumns first, SettingColumns second)
            {
                return new SettingColumns(first.Union(second));
            }
        }

        public static SettingColumns TableSetting()
        {
            return new SettingColumns(new[] { "Setting_TableName", "Setting_DisplayField", "Setting_PrimaryRelationKey", "Setting_ParentRelationKey", "Setting_RecordLimit" });
        }

        public static SettingColumns StoredProcedureSetting()
        {
            return new SettingColumns(new[] { "Setting_ParameterString", "Setting_ParameterListValue", "Setting_ParameterListText", "Setting_OrderOfParameter", "Setting_RecordLimit" });
        }

        public static SettingColumns FieldSetting()
        {
            return new SettingColumns(new[] { "Setting_FieldName", "Setting_AllowDisplayField", "Setting_DisplayFormat", "Setting_AllowNull", "Setting_AggregateFunction", "Setting_Visible", "Setting_ColumnOrder", "Setting_DefaultValueForNull", "Setting_FieldAlias", "Setting_FieldDescription" });
        }

        /// <summary>
        /// The settings every object has: all but the tenant split and permission ones.
        /// </summary>
        public static SettingColumns AllExceptTenantSplitAndPermissionSetting()
        {
            return new SettingColumns(new[] { "Setting_Category", "Setting_SubCategory", "Setting_CreatedBy", "Setting_DateCreated", "Setting_LastUpdated", "Setting_UpdatedBy" });
        }

        /// <summary>
        /// The SET list that copies each column from the settings row of the same :Id.
        /// </summary>
        public static string UpdateSettingToTable(IEnumerable<string> columns, string settingTable)
        {
            return " " + string.Join(", ", columns.Select(c => string.Format("{0} = (SELECT s.{0} FROM {1} s WHERE s.Id = :Id)", c, settingTable))) + " ";
        }

        public static string WorkspaceMappingTenantsSettingTable()
        {
            return "TelteraWorkspaceMappingTenant";
        }
    }
}
