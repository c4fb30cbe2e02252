/*
 * Pairs a list of person-company contacts with a nullable total count.
 */
using System.Collections.Generic;

namespace VelreLor.AccountingSQLRepositories.DTO
{
    public class PersonCompanyContactReturn
    {
        public int? TotalRecordCount { get; set; }
        public List<PersonCompanyContact> PersonCompanyContactList { get; set; }
    }
}
