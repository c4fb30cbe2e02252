namespace MelsaLor.Framework.Models
{
    /// <summary>
    /// QuerySourceType of a report or filter field taken straight from a query-source field, beside
    /// the calculated and aggregated kinds of FilterQuerySourceType.
    /// </summary>
    public static class FusionQuerySourceTypes
    {
        public const string QuerySourceField = "QuerySourceField";
    }
}
