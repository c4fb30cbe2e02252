using System;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// INTERNAL : FOR USE OF THIS ACCOUNTING ASSEMBLY ONLY.
    /// <strong>ALL METHODS ARE SUBJECT TO REGRESSION.</strong>
    /// </summary>
    public interface IAPVendor
    {
        string Vendor { get; set; }

        string Name { get; set; }

        string Contact1Email { get; set; }

        string Contact2Email { get; set; }

        /// <summary>
        /// Type is stored as a 16-bit code.
        /// </summary>
        Int16 Type { get; set; }

        string ABCompanyID { get; set; }
    }
}
