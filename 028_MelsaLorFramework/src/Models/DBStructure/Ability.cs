namespace MelsaLor.Framework.Models.DBStructure
{
    /// <summary>
    /// A report's ability, read from its AbilityData JSON (GetReportListById); no member of it is read.
    /// </summary>
    public class Ability
    {
    }
}
