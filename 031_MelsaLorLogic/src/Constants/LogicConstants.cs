namespace MelsaLor.Logic
{
    /// <summary>
    /// Separators and the element and attribute names the logic reads from report definitions.
    /// </summary>
    public static class LogicConstants
    {
        public const string SemiColon = ";";
        public const string EmptyChar = " ";
        public const string Dot = ".";
        public const string Id = "id";
        public const string Name = "name";
        public const string DataSourcePropertyName = "dataSource";
        public const string LookupEntityPropertyName = "lookupEntity";
        public const string QuerySourceFieldPropertyName = "querySourceField";
        public const string GuidMatchRegex = "[0-9a-fA-F]{8}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{12}";
    }
}
