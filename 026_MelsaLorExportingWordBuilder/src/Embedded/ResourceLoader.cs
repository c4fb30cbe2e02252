// Stand-in for the reader of the Word export's hidden numbers: its resource is not shipped, so every read fails.
using System.Resources;

namespace Embedded
{
    internal static class ResourceLoader
    {
        public static int ka(int key)
        {
            throw new MissingManifestResourceException("The hidden number resource of the Word export is not shipped (key " + key + ").");
        }

        public static double kd(int key)
        {
            throw new MissingManifestResourceException("The hidden number resource of the Word export is not shipped (key " + key + ").");
        }
    }
}
