namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Level a total percentage is computed at.
    /// </summary>
    public enum TotalPercentageLevel
    {
        Field = 0,
        SubTotal = 1,
        GrandTotal = 2,

        // The same levels under the names the total-percentage mappers use: a detail record, a
        // record of a sub level, and the whole section.
        Item = Field,
        Record = Field,
        SameGroup = Field,
        SequencedRecord = SubTotal,
        SameParent = SubTotal,
        Section = GrandTotal
    }
}
