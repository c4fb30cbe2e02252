/*
 * Pairs a vendor id with its name as a slim entry.
 */
namespace VelreLor.AccountingCore.BusinessEntity
{
    public class APVendorForList
    {
        public string VendorId { get; set; }
        public string VendorName { get; set; }
    }
}
