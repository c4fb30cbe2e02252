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
        // The transaction codes as JCTransactionDataMapper reads them from TRANTYP (and writes them back as numbers).
        NoneAssigned = 0,
        InvoiceCost = 1,
        AdjustmentCostCode = 2,
        AdjustmentCategory = 3,
        AdjustmentBankCode = 4,
        Journal = 5,
        AdjustmentCompensatingCategory = 6,
        ProductionUnits = 16,
        MemoChange = 17,
        CashReceipt = 24,
        TimeUnpostedAdjust = 25,
        WipEntry = 26,
        InvoiceTax = 33,
        InvoiceRetainage = 34,
        // The names JCTransactionRepository converts the codes to.
        None = 0,
        PendingCommitmentChange = 16,
        ApprovedCommitmentChange = 17,
        ScheduleValue = 24,
        PendingScheduleValueChange3 = 34,
    }
}
