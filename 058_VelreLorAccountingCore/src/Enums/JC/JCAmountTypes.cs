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
        Other,
        // The amount codes as JCTransactionDataMapper reads them from TATYPE (and writes them back as numbers).
        Cost = 1,
        Management = 2,
        Billing = 3,
        Quantity = 4,
        Revenue = 5,
        Pricing = 6,
        Invoicing = 7,
        // JCTransactionRepository's name for code 7.
        Units = 7,
    }
}
