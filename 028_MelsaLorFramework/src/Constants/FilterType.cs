/*
 * Enums for how a filter gets its values and which role a filter field plays, plus the display
 * labels of calculated and aggregated sources.
 */
namespace MelsaLor.Framework.Constants
{
    public enum FilterType
    {
        LookUpKey = 1,
        UserDefined = 2
    }

    public enum FilterFieldType
    {
        BaseFilter = 0,
        HiddenFilter = 1,
        ExtraFilter = 2,
        TenantFieldFilter = 3,
        AndFilter = 4,
        OrFilter = 5
    }

    public static class FilterQuerySourceType
    {
        public const string CalculatedFields = "Calculated Fields";
        public const string AggregatedFields = "Aggregated Field";
    }
}
