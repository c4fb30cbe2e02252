using System.Resources;

namespace MelsaLor.Core
{
    /// <summary>
    /// Reader of the numbers the core keeps hidden (activity orders, binder flags and argument
    /// positions). Their resource is not shipped, so every read fails.
    /// </summary>
    internal static class EmbeddedResourceHolder
    {
        public static int GetConstant(int key)
        {
            throw new MissingManifestResourceException("The hidden number resource of MelsaLor.Core is not shipped (key " + key + ").");
        }
    }
}
