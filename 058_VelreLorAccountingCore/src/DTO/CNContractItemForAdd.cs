/*
 * Groups the fields given when adding a contract item to a job's contract, including its short
 * billing type code and its unit price.
 */
namespace VelreLor.AccountingCore.DTO
{
    public class CNContractItemForAdd
    {
        public string Job { get; set; }
        public string Contract { get; set; }
        public string ContractItem { get; set; }
        public string Description { get; set; }
        public short BillingType{ get; set; }
        public double UnitPrice { get; set; }
        public string Extra { get; set; }
    }

    


}
