/*
 * Holds one tax group as settable properties. CompoundTaxRates and TotalGroupPercent are nullable,
 * so an unset value stays distinct from false or zero, and nothing is computed here.
 */
#pragma warning disable 1591

namespace VelreLor.AccountingCore.DTO
{
    using System;

    public partial class APMTaxGroupDTO 
    {
        public string TaxGroup { get; set; }
        public string Description { get; set; }
        public Nullable<Boolean> CompoundTaxRates { get; set; }
        public Nullable<Decimal> TotalGroupPercent { get; set; }
        public string State { get; set; }
        public string RowID { get; set; }
    }
}
#pragma warning restore 1591
