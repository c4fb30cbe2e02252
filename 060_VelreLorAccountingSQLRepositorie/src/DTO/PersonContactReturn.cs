/*
 * Pairs a list of person contacts with a nullable total count.
 */
using System.Collections.Generic;

namespace VelreLor.AccountingSQLRepositories.DTO
{
	public class PersonContactReturn
	{
		public int? TotalRecordCount { get; set; }
        public List<PersonContact> PersonContactList { get; set; }
	}
}
