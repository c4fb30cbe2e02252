/*
 * Holds the data for one person contact; every field is a settable string, with no checks or logic
 * of its own.
 */
using Sage.BISQL;

namespace VelreLor.AccountingSQLRepositories.DTO
{
	public class PersonContact
	{
        public string ContactId { get; set; }
		public string Name { get; set; }
        public string JobTitle { get; set; }
        public string Department { get; set; }
        public string CompanyName { get; set; }
        public string BusinessPhone { get; set; }
        public string MobilePhone { get; set; }
        public string EmailAddress { get; set; }
        public string ContactName { get; set; }
    }
}
