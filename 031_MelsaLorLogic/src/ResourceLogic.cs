using System.Globalization;
using MelsaLor.Resource;

namespace MelsaLor.Logic
{
    /// <summary>
    /// Localized texts by key: the messages resource in the current UI culture, else the key in title case.
    /// </summary>
    public static class ResourceLogic
    {
        public static string GetResourceValue(string resourceSet, string key)
        {
            var manager = Messages.ResourceManager;
            manager.IgnoreCase = true;
            var text = manager.GetString(resourceSet + "_" + key, CultureInfo.CurrentUICulture)
                ?? manager.GetString(key, CultureInfo.CurrentUICulture);
            return text ?? CultureInfo.CurrentUICulture.TextInfo.ToTitleCase(key ?? string.Empty);
        }
    }
}
