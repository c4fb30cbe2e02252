/*
 * Holds a license name and its expiration date, which defaults to DateTime.MinValue when unset.
 */
#pragma warning disable 1591

namespace VelreLor.AccountingCore.DTO
{
    using System;

    public partial class LicenseDTO 
    {
        public string Name { get; set; }
        public DateTime ExpirationDate { get; set; }
    }
}
#pragma warning restore 1591
