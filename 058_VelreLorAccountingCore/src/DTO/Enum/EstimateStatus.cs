namespace VelreLor.AccountingCore.DTO.Enum
{
    // From SC objects: JCTransactionStatusEnum.
    public enum EstimateStatus : short
    {
        /// <summary>
        /// Same 1 to 3 numbering as JCTransactionStatusEnum, with short as the underlying type.
        /// </summary>
        NotIssued = 1,
        Pending,
        Approved
    }
}
