/*
 * Builds the list of display themes shown to a user and marks which one is the current tenant's
 * default. The themes are loaded once, on first access, and cached for the life of the instance.
 * They come either from a theme callback supplied through the adhoc extension or from JSON files
 * in a Themes folder under the execution path. Init must be called before Instance is used. Each
 * read of Themes puts NoTheme first, then the cached themes sorted by name, and sets default flags
 * on copies rather than on the cached objects.
 */
using MelsaLor.Core;
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.CustomConfiguration;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Logic.Contracts;
using MelsaLor.Utility;
using MelsaLor.Utility.WebConfiguration;
using MelsaLor.Utility.Zip;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MelsaLor.Logic.Setting
{
    public class ThemeManagement
    {
        /// <summary>
        /// Subfolder of JsonConfigurationUtil.ExecutionPath that GetDefaultThemes scans for theme
        /// files.
        /// </summary>
        private const string ThemeFolder = "Themes";

        /// <summary>
        /// Volatile, so an instance assigned by Init on one thread is seen by other threads reading
        /// Instance.
        /// </summary>
        private static volatile ThemeManagement _instance;

        private IExtensibilityFactory _factory;
        /// <summary>
        /// Null means the themes are not loaded yet; LoadAllThemes fills it on the first Themes
        /// read and later reads reuse it.
        /// </summary>
        private List<Theme> _themes;
        private readonly IAdvancedSettingLogic _advancedSettingLogic;

        private ThemeManagement(IExtensibilityFactory factory, IAdvancedSettingLogic advancedSettingLogic)
        {
            _factory = factory;
            _advancedSettingLogic = advancedSettingLogic;
            _themes = null;
        }

        /// <summary>
        /// Returns null until Init has run.
        /// </summary>
        public static ThemeManagement Instance
        {
            get { return _instance; }
        }

        public List<Theme> Themes
        {
            get
            {
                if (_themes == null)
                {
                    LoadAllThemes();
                }

                var themes = new List<Theme> { Theme.NoTheme };
                if (_themes != null)
                {
                    var orderedThemes = _themes.OrderBy(x => x.Name);
                    themes.AddRange(orderedThemes);
                }

                // If the tenant setting or its value is missing, the default name falls back to
                // CommonConstants.Default.
                var defaultTheme = _advancedSettingLogic.GetDefaultTheme(MelsaLor.Framework.Models.Contexts.UserContext.Current.CurrentTenant?.Id, TelteraKey.DefaultTheme)?.Value ?? CommonConstants.Default;
                // Worked out before the default flags are set; it tells whether any listed theme
                // carries the default name.
                var isDefaultTheme = themes.Any(x => x.Name == defaultTheme);

                // Each request works on its own copies so the cached themes keep their flags.
                themes = themes.Select(CopyTheme).ToList();

                themes.ForEach(t =>
                {
                    // A non-empty Id is flagged only on an exact name match. An empty-Id entry
                    // becomes the default only when no name matched: with default "Desert" and
                    // themes "Forest" and "Ocean", it is flagged. It also takes
                    // GlobalFilterSearchFormTheme from the loaded theme with the default name,
                    // when one exists.
                    if (t.Id != Guid.Empty)
                    {
                        t.IsDefaultTheme = t.Name == defaultTheme;
                    }
                    else
                    {
                        t.IsDefaultTheme = !isDefaultTheme;
                        var defaultInDataTheme = _themes.Find(x => x.Name == defaultTheme);
                        if (defaultInDataTheme != null)
                        {
                            t.GlobalFilterSearchFormTheme = defaultInDataTheme.GlobalFilterSearchFormTheme;
                        }
                    }
                });

                return themes;
            }
        }

        /// <summary>
        /// Assigns a new Id to the theme passed in, before cloning, so the cached theme keeps that
        /// Id on later reads.
        /// </summary>
        private static Theme CopyTheme(Theme theme)
        {
            if (theme.Id == null)
            {
                theme.Id = Guid.NewGuid();
            }

            return ObjectCloner.Clone(theme);
        }

        /// <summary>
        /// Replaces any earlier instance, which drops its cached themes, so they load again on the
        /// next Themes read.
        /// </summary>
        public static void Init(IExtensibilityFactory extensibility, IAdvancedSettingLogic advancedSettingLogic)
        {
            _instance = new ThemeManagement(extensibility, advancedSettingLogic);
        }

        private void LoadAllThemes()
        {
            var factory = _factory ?? new ExtensibilityFactory();
            // Custom themes are used only when the adhoc extension implements
            // ICustomAdhocExtension and the GetThemes callback exists and returns a list;
            // otherwise themes are read from files.
            bool hasCustomThemes = factory.AdhocExtension is ICustomAdhocExtension && AdHocConfig.GetThemes != null && AdHocConfig.GetThemes() != null;
            _themes = hasCustomThemes ? this.GetCustomThemes() : this.GetDefaultThemes();
        }

        private List<Theme> GetCustomThemes()
        {
            var themes = AdHocConfig.GetThemes();
            if (themes == null)
            {
                return null;
            }

            // Drops null or blank-named entries and keeps the first theme for each name, so two
            // "Dark" entries become the earlier one.
            return themes.Where(t => t != null && !string.IsNullOrWhiteSpace(t.Name)).GroupBy(t => t.Name).Select(t => t.First()).ToList();
        }

        private List<Theme> GetDefaultThemes()
        {
            string executionPath = JsonConfigurationUtil.ExecutionPath;
            var themePath = Path.Combine(executionPath, ThemeFolder);
            List<string> files = FileUtil.GetAllFileFromDirectory(themePath, CommonConstants.ThemeFilesEx);
            var customThemes = new List<Theme>();
            foreach (string file in files)
            {
                // A file that fails to read, parse or take a name is skipped, and the remaining
                // files still load.
                try
                {
                    string themeJson = File.ReadAllText(file);
                    var theme = JsonConvert.DeserializeObject<Theme>(themeJson);
                    // The file name replaces any name inside the JSON, so Dark.json yields a theme
                    // named "Dark".
                    theme.Name = Path.GetFileNameWithoutExtension(file);
                    if (Theme.IsTheme(theme))
                    {
                        customThemes.Add(theme);
                    }
                }
                catch
                {
                    // ignored
                }
            }
            return customThemes;
        }
    }
}
