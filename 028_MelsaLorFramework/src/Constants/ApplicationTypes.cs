namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// How the copy applies a hierarchy compare result.
    /// </summary>
    public static class ApplicationTypes
    {
        public const string AVAILABLE_COLUMNS_UPDATE_ITEM = "AVAILABLE_COLUMNS_UPDATE_ITEM";
    }
}
