using System.Globalization;
using System.Resources;

namespace Sage.Windows.Forms.SyncfusionExtensions
{
    /// <summary>
    /// Captions of this library, read from Strings.resx for the current UI culture.
    /// </summary>
    internal static class Strings
    {
        private static readonly ResourceManager _resourceManager = new ResourceManager("Sage.Windows.Forms.SyncfusionExtensions.Strings", typeof(Strings).Assembly);

        internal static string NONE
        {
            get { return _resourceManager.GetString("NONE", CultureInfo.CurrentUICulture); }
        }

        internal static string TODAY
        {
            get { return _resourceManager.GetString("TODAY", CultureInfo.CurrentUICulture); }
        }
    }
}
