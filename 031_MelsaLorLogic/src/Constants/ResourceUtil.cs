namespace MelsaLor.Logic
{
    /// <summary>
    /// Names of the resource sets ResourceLogic reads.
    /// </summary>
    public static class ResourceUtil
    {
        /// <summary>The set of names shown for attributes, such as "uncategorized".</summary>
        public const string ATTRIBUTE_NAME = "Attribute";
    }
}
