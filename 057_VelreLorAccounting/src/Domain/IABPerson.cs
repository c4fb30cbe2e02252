using System;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// INTERNAL : FOR USE OF THIS ACCOUNTING ASSEMBLY ONLY.
    /// <strong>ALL METHODS ARE SUBJECT TO REGRESSION.</strong>
    /// </summary>
    public interface IABPerson
    {
        string ContactID { get; set; }

        string PersonName { get; set; }

        string SortAs { get; set; }

        string BusinessPhone { get; set; }

        string BusinessFax { get; set; }

        string MobilePhone { get; set; }

        string EmailAddress { get; set; }

        string CompanyContactID { get; set; }

        bool Inactive { get; set; }

        string BusinessExtension { get; set; }

        string OperatorStamp { get; set; }

        DateTime DateTimeStamp { get; set; }
    }
}
