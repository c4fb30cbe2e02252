namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// The type of a JC batch; PJ builds record-only accrual batches.
    /// </summary>
    public enum JCBatchTypes
    {
        RecordOnlyAccrual = 1
    }
}
