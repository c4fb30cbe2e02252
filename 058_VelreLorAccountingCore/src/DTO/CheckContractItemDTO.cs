namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// DTO to verify contract items.
    /// </summary>
    public class CheckContractItemDTO
    {
        /// <summary>
        /// Partial PK of contract item for the Contract Item Master file (PJCIMHDR).
        /// </summary>
        public string Contract { get; set; }

        /// <summary>
        /// Partial PK of the item number for a contract item for the Contract Item Master file (PJCIMHDR).
        /// </summary>
        public string ContractItem { get; set; }
    }
}
