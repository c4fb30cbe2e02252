using System.Resources;

namespace Bootstrap
{
    /// <summary>
    /// Reader of the strings ExportHelper.DynamicClosures.cs keeps hidden. Their resource is not shipped, so
    /// every read fails.
    /// </summary>
    internal static class DollarResourceLoader
    {
        public static string GetString(int key)
        {
            throw new MissingManifestResourceException("The hidden string resource of ExportHelper is not shipped (key " + key + ").");
        }
    }
}
