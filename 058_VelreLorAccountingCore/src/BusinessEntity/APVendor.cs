/*
 * Carries one vendor's descriptive data (name, cost code, category, tax group, address and type)
 * plus an Inactive flag, as plain settable properties with no validation.
 */
namespace VelreLor.AccountingCore.BusinessEntity
{
    public class APVendor
    {
        public string VendorName { get; set; }
        public string CostCode { get; set; }
        public string Category { get; set; }
        public string VendorTaxGroup { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZIP { get; set; }
        public string Type { get; set; }
        public bool Inactive { get; set; }
    }
}
