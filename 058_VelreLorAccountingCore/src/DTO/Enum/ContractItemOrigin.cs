namespace VelreLor.AccountingCore.DTO.Enum
{
    /// <summary>
    /// ContractItemOrigin status enum.
    /// </summary>
    public enum ContractItemOrigin : short
    {
        /// <summary>
        /// Values run 1 to 3 with short as the underlying type.
        /// </summary>
        ADD_CONTRACT_ITEM = 1,
        CONVERT_JOB,
        CHANGE_MANAGEMENT_ACTIVITY,
    }
}
