namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Data types of a field as the export formatting reads them.
    /// </summary>
    public static class GenericType
    {
        public const string DateTime = "datetime";
        public const string Guid = "guid";
        public const string ArrayGuid = "array<guid>";
    }
}
