/*
 * Holds a contract and job filter. AllowUnitPrice starts as true, so a request that never sets it
 * keeps it on.
 */
#pragma warning disable 1591

namespace VelreLor.AccountingCore.DTO
{
    using System;

    public partial class CNGetContractItemListDTO 
    {
        public string Contract { get; set; }
        public string JCJob { get; set; }
        public Boolean AllowUnitPrice { get; set; } = true;
    }
}
#pragma warning restore 1591
