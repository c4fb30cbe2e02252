namespace VelreLor.AccountingCore.Enums.PJ
{
    // From SC objects: JCTransactionStatusEnum
    public enum JCTransactionStatusEnum
    {
        /// <summary>
        /// Same 1 to 3 numbering as EstimateStatus.
        /// </summary>
        NotIssued = 1,
        Pending,
        Approved
    }
}
