using System;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// INTERNAL : FOR USE OF THIS ACCOUNTING ASSEMBLY ONLY.
    /// <strong>ALL METHODS ARE SUBJECT TO REGRESSION.</strong>
    /// </summary>
    public interface IABCompany
    {
        string ContactID { get; set; }

        string CompanyName { get; set; }

        string SortAs { get; set; }

        string Type { get; set; }

        string PrimaryContactID { get; set; }

        string PrimaryPhone { get; set; }

        string PrimaryFax { get; set; }

        string EmailAddress { get; set; }

        bool Inactive { get; set; }

        string OperatorStamp { get; set; }

        /// <summary>
        /// This property is named DataTimeStamp, not DateTimeStamp as in the other types.
        /// </summary>
        DateTime DataTimeStamp { get; set; }
    }
}
