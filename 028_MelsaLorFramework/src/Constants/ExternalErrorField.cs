namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// The request fields that external API errors name.
    /// </summary>
    public static class ExternalErrorField
    {
        public const string DatabaseMapping = "databaseMapping";
    }
}
