namespace VelreLor.AccountingCore.Enums.PJ
{
    /// <summary>
    /// This is created by reading &quot;PJCMDetail-PJCMDetailTable-CMDetailType&quot; from the metadata.
    /// </summary>
    public enum PJDChangeRequestItemType : short
    {
        /// <summary>
        /// Same values as PJChangeRequestDetailType.
        /// </summary>
        Amount = 1,
        Subtotal
    }
}
