// Stand-in for the reader of the Word export's hidden strings: its resource is not shipped, so every read fails.
using System.Resources;

namespace Embedded
{
    internal static class EmbeddedResourceLoader
    {
        public static string lr(int key)
        {
            throw new MissingManifestResourceException("The hidden string resource of the Word export is not shipped (key " + key + ").");
        }
    }
}
