/*
 * Base for settings objects built from a list of SystemSetting name/value entries, offering
 * protected lookups by name. GetIntegerValue returns the first match's value when it parses as an
 * int, and otherwise the fallback. GetStringValue returns the first match's value, or an empty
 * string when nothing matches. Both swallow any exception, such as from a null list, and return
 * their fallback.
 */
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Framework.Models.Setting
{
    public class SystemSettingListAdapter
    {
        public SystemSettingListAdapter()
        {

        }

        protected int GetIntegerValue(List<SystemSetting> systemSettings, string key, int defaultValue = 0)
        {
            try
            {
                // The match uses ==, which is ordinal and case-sensitive, and duplicate names
                // resolve to the first entry.
                var setting = systemSettings.FirstOrDefault(a => a.Name == key);
                int parsedValue;
                if (setting != null && int.TryParse(setting.Value, out parsedValue))
                    defaultValue = parsedValue;
            }
            catch
            { }

            return defaultValue;
        }

        protected string GetStringValue(List<SystemSetting> systemSettings, string key)
        {
            var result = string.Empty;
            try
            {
                var setting = systemSettings.FirstOrDefault(a => a.Name == key);
                // A matching entry whose Value is null returns null, not the empty string.
                if (setting != null)
                    result = setting.Value;
            }
            catch
            { }

            return result;
        }


    }
}
