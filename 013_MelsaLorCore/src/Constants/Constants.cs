namespace MelsaLor.Core
{
    /// <summary>
    /// Names the core gives to total tags, pre-built query trees and filter ranges.
    /// </summary>
    internal static class Constants
    {
        // Tags of the default total percentages; a tag ending in WithRounding rounds its result.
        public const string WithRounding = "WithRounding";
        public const string GrandTotal = "GrandTotal";
        public const string SubTotal = "SubTotal";
        public const string GroupTotal = "GroupTotal";
        public const string GrandTotalWithRounding = GrandTotal + WithRounding;
        public const string SubTotalWithRounding = SubTotal + WithRounding;
        public const string GroupTotalWithRounding = GroupTotal + WithRounding;

        // Key of the pre-built tree of a report part's group values; {0} that key, {1} a pivot field's alias.
        public const string DefaultGroupValueField = "DefaultGroupValue";
        public const string PivotValueFieldTemplate = "{0}_{1}";

        // Splits the two ends of a date range filter value; an empty end leaves the range open.
        public const string SEPARATOR = "|";
    }
}
