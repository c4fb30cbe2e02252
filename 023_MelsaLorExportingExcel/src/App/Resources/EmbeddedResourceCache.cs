// Stand-in for the reader of the Excel export's hidden numbers: its resource is not shipped, so every read fails.
using System.Resources;

namespace App.Resources
{
    internal static class EmbeddedResourceCache
    {
        public static int ht(int key)
        {
            throw new MissingManifestResourceException("The hidden number resource of the Excel export is not shipped (key " + key + ").");
        }

        public static double hw(int key)
        {
            throw new MissingManifestResourceException("The hidden number resource of the Excel export is not shipped (key " + key + ").");
        }
    }
}
