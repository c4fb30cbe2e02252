namespace MelsaLor.Framework.Models.Common
{
    /// <summary>
    /// Names of the entities (system repository tables) that the model classes are stored in.
    /// </summary>
    public static class EntityProviderKey
    {
        public static class Dictionary
        {
            public const string TelteraRelationship = "TelteraRelationship";
            public const string TelteraRelationshipKeyJoin = "TelteraRelationshipKeyJoin";
            public const string TelteraReportDataSource = "TelteraReportDataSource";
            public const string TelteraReportFilter = "TelteraReportFilter";
            public const string TelteraReportHistory = "TelteraReportHistory";
            public const string TelteraReportPart = "TelteraReportPart";
        }
    }
}
