/*
 * Holds a person's contact Id, name, company, email address and contact name as plain strings.
 */
namespace VelreLor.AccountingSQLRepositories.DTO
{
    public class PersonCompanyContact
    {
        public string ContactId { get; set; }
        public string PersonName { get; set; }
        public string CompanyName { get; set; }
        public string EmailAddress { get; set; }
        public string ContactName { get; set; }
    }
}
