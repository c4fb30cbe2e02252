/*
 * Returns a contract item's billing type, job and unit price. UnitPrice is a nullable decimal, so
 * null stays distinct from a zero price.
 */
#pragma warning disable 1591

namespace VelreLor.AccountingCore.DTO
{
    using System;

    public partial class CNGetContractItemForPrefillReturnDTO 
    {
        public string BillingType { get; set; }
        public string ContractItem { get; set; }
        public string JCJob { get; set; }
        public Nullable<Decimal> UnitPrice { get; set; }
    }
}
#pragma warning restore 1591
