/*
 * Holds a contract and a job as two plain, unchecked string inputs.
 */
#pragma warning disable 1591

namespace VelreLor.AccountingCore.DTO
{
    public partial class CNGetContractItemForPrefillDTO 
    {
        public string Contract { get; set; }
        public string JCJob { get; set; }
    }
}
#pragma warning restore 1591
