using VelreLor.AccountingCore.BusinessEntity;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// A company database the user may open, as the API returns it.
    /// </summary>
    public class Company
    {
        public Company(CompanyDatabaseInfo database)
        {
            Id = database.Id;
            CompanyName = database.CompanyName;
            DatabaseName = database.DatabaseName;
            Description = database.Description;
        }

        public string Id { get; set; }

        public string CompanyName { get; set; }

        public string DatabaseName { get; set; }

        public string Description { get; set; }
    }
}
