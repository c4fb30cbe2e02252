namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// Change Request Add On - Add On Type.
    /// </summary>
    public enum PJDAddOnType
    {
        /// <summary>
        /// The values start at 1, so a default(PJDAddOnType) of 0 names no member.
        /// </summary>
        Percentage = 1,
        Amount,
        Subtotal
    }
}
