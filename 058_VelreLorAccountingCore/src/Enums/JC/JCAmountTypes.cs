namespace VelreLor.AccountingCore.Enums.JC
{
    public enum JCAmountTypes
    {
        /// <summary>
        /// Zero is reserved as the invalid value, so real amount types start at Total = 1.
        /// </summary>
        InvalidJCAmountType = 0,
        Total = 1,
        Labor,
        Material,
        Subcontract,
        Equipment,
        Overhead,
        Other
    }
}
