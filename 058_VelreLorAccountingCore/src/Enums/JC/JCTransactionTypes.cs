namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// Members are not listed in numeric order; OriginalEstimate = 1 comes near the end. Values are
    /// fixed codes and must not be renumbered.
    /// </summary>
    public enum JCTransactionTypes
    {
        InvalidJCTransactionType = 0,
        PendingEstimateChange = 2,
        ApprovedEstimateChange = 3,
        PendingProdUnitChange = 5,
        ApprovedProdUnitChange = 6,
        PercentComplete = 16,
        ProdUnitsInPlace = 17,
        PendingScheduledValueChange = 25,
        ApprovedScheduledValueChange = 26,
        /// <summary>
        /// These two pending values are separate codes from PendingScheduledValueChange (25).
        /// </summary>
        PendingScheduledValueChange2 = 33,
        PendingScheduledValueChange3 = 34,
        OriginalEstimate = 1,
        EstimatedProductionUnits = 4,
        ScheduledValue = 24,
    }
}
