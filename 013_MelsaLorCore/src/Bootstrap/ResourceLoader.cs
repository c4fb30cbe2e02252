using System.Resources;

namespace MelsaLor.Core.Helpers
{
    /// <summary>
    /// Reader of the strings the core keeps hidden. Their resource is not shipped, so every read fails.
    /// </summary>
    internal static class ResourceLoader
    {
        public static string GetString2(int key)
        {
            throw new MissingManifestResourceException("The hidden string resource of MelsaLor.Core is not shipped (key " + key + ").");
        }
    }
}
