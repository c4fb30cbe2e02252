namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// This class is created by metadata-JCMCommitment-SubcontractTable-CommitmentType-EnumDecodeColumn-Code.
    /// </summary>
    public enum JCMCommitmentTypes
    {
        /// <summary>
        /// Same 1 and 2 numbering as CommitmentType.
        /// </summary>
        Subcontract = 1,
        PurchaseOrder,
    }
}
