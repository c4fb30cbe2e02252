using System.Collections.Generic;

namespace VelreLor.AccountingServices.ApplicationSettings.Interfaces
{
    /// <summary>
    /// Settings are keyed by machine, product and setting name. Delete is also keyed by user.
    /// Results are returned as status strings.
    /// </summary>
    public interface ISettingsService
    {
        IEnumerable<Setting> ListSettingsSingleSetting(string machineName, string productName, string settingName);

        string DeleteSetting(string userName, string machineName, string productName, string settingName);

        /// <summary>
        /// Save application settings
        /// </summary>
        /// <param name="preferences">Represents the preferences</param>
        /// <returns>Returns the action status</returns>
        string CreateUserSettings(IEnumerable<Setting> preferences);
    }
}
