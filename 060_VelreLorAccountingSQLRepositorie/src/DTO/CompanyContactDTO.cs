/*
 * Holds a page of company contacts: a nullable total count and a list of contact records whose
 * fields are all strings.
 */
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingSQLRepositories.DTO
{
    public class CompanyContactReturn
    {
        public int? TotalRecordCount { get; set; }
        /// <summary>
        /// This list is not initialized, so it stays null until a caller assigns one.
        /// </summary>
        public List<CompanyContact> CompanyContactList { get; set; }
    }

    public class CompanyContact
    {
        public string ContactId { get; set; }
        public string Name { get; set; }
        public string PrimaryContact { get; set; }
        public string Location { get; set; }
        public string Type { get; set; }
        public string EmailAddress { get; set; }
        public string ContactName { get; set; }
    }
}
