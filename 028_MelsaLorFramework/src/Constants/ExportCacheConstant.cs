namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Formats of the SQL that groups an export's cached result.
    /// </summary>
    public static class ExportCacheConstant
    {
        // {0} the group field, {1} its position.
        public const string GetProcedureGroupByClauseFormat = "[{0}]";
    }
}
