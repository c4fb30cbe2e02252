/*
 * Theme stores a report theme as a name plus a list of color strings, with a flag for the default
 * theme. NoTheme builds a fallback theme from Order.Instance.Report.LayoutNameNoTheme and
 * Palettes.Instance.Standard. IsTheme checks that a theme is usable, and Equals and GetHashCode
 * compare themes by name only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;

namespace MelsaLor.Framework.Models.Setting
{
    /// <summary>
    /// Define Report Theme Settings
    /// </summary>
    public class Theme
    {
        #region Constructors
        public Theme()
        {
        }

        public static Theme NoTheme
        {
            // Each read creates a new Theme object, but the Colors list is whatever
            // Palettes.Instance.Standard returns; no copy is made here.
            get { return new Theme { Name = Order.Instance.Report.LayoutNameNoTheme, Colors = Palettes.Instance.Standard }; }
        }

        #endregion

        #region Properties
        private string _name;
        private List<string> _colors;
        /// <summary>
        /// Name of Theme
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// List of Theme Colors
        /// </summary>
        public List<string> Colors
        {
            get { return _colors; }
            set { _colors = value; }
        }

        private bool _isDefaultTheme;
        /// <summary>
        /// Checking current Theme object is default theme or not?
        /// </summary>
        public bool IsDefaultTheme
        {
            get { return _isDefaultTheme; }
            set { _isDefaultTheme = value; }
        }

        /// <summary>
        /// Checking a object is Theme object or not
        /// </summary>
        /// <param name="theme">Theme object for checking</param>
        /// <returns>True if it is Theme, false if it isn't</returns>
        public static bool IsTheme(Theme theme)
        {
            // Both rules must pass for a theme to count as valid, and a null theme fails both.
            var rules = new List<Func<Theme, bool>>
                        {
                            x =>
                                {
                                    if (x == null)
                                        return false;
                                    // A null or empty color list fails.
                                    if (x.Colors == null || x.Colors.Count == 0)
                                        return false;
                                    // Each color must be '#' followed by exactly 3 or 6 hex
                                    // digits. For example, "#fff" and "#1a2B3c" pass, while
                                    // "#ffff" and "fff" fail.
                                    var reg = new Regex(@"^#(?:[0-9a-fA-F]{3}){1,2}$");
                                    return x.Colors.All(reg.IsMatch);
                                },
                            x =>
                                {
                                    if (x == null || x.Name == null)
                                        return false;
                                    // A name that is only whitespace fails, just like a null name.
                                    return !x.Name.Trim().Equals(string.Empty);
                                }
                        };
            return rules.TrueForAll(x => x(theme));
        }

        /// <summary>
        /// Equals
        /// </summary>
        public override bool Equals(object obj)
        {
            // The runtime types must match exactly, so a subclass instance never equals a Theme.
            // After that, only Name is compared, by ordinal ==, so Colors and IsDefaultTheme are
            // ignored.
            if (obj == null || GetType() != obj.GetType())
                return false;

            var other = obj as Theme;
            return Name == (other != null ? other.Name : Order.Instance.Report.LayoutNameNoTheme);
        }

        public override int GetHashCode()
        {
            // The hash uses only Name to match Equals; a null Name hashes to 0.
            if (Name != null)
                return Name.GetHashCode();

            return 0;
        }

        #endregion

        public Guid? Id { get; set; }
        public string GlobalFilterSearchFormTheme { get; set; }
    }
}
