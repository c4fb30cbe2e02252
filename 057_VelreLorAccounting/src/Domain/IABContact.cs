using System;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// INTERNAL : FOR USE OF THIS ACCOUNTING ASSEMBLY ONLY.
    /// <strong>ALL METHODS ARE SUBJECT TO REGRESSION.</strong>
    /// </summary>
    public interface IABContact
    {
        string ContactID { get; set; }

        string ContactName { get; set; }

        /// <summary>
        /// Here Type is Int16, while IABCompany uses a string Type.
        /// </summary>
        Int16 Type { get; set; }

        bool Inactive { get; set; }

        string OperatorStamp { get; set; }

        DateTime DateTimeStamp { get; set; }
    }
}
