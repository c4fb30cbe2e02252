namespace MelsaLor.Logic
{
    /// <summary>
    /// Names of the id mappings an import logs when it remaps dashboard parts and filters.
    /// </summary>
    public static class ImportManagementConstants
    {
        public const string ReportPartIdKey = "ReportPartId";
        public const string PartFilterIdKey = "PartFilterId";
    }
}
