using System.Resources;

namespace Bootstrap
{
    /// <summary>
    /// Reader of the numbers ExportHelper.DynamicClosures.cs keeps hidden. Their resource is not shipped, so
    /// every read fails.
    /// </summary>
    internal static class PercentResourceLoader
    {
        public static int GetNumber(int key)
        {
            throw new MissingManifestResourceException("The hidden number resource of ExportHelper is not shipped (key " + key + ").");
        }
    }
}
