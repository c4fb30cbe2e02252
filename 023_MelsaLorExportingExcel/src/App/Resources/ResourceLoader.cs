// Stand-in for the reader of the Excel export's hidden strings: its resource is not shipped, so every read fails.
using System.Resources;

namespace App.Resources
{
    internal static class ResourceLoader
    {
        public static string ie(int key)
        {
            throw new MissingManifestResourceException("The hidden string resource of the Excel export is not shipped (key " + key + ").");
        }
    }
}
