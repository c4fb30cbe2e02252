/*
 * Setting keys are distinct powers of two from 1 to 128, with All as 0; the enum has no Flags
 * attribute, so a combined value prints as a number.
 */
namespace MelsaLor.Framework.Constants
{
    public enum ReportSettingKey
    {
        All = 0,
        NumOfArchivedVersionToKeepDefault = 1,
        EnforceVersionHistory = 2,
        NumOfArchivedVersionToKeep = 4,
        RemoveArchivedVersions = 8,
        IsScheduled = 16,
        LocalCategoryName = 32,
        GlobalCategoryName = 64,
        RecurrentReportSetting = 128
    }
}
