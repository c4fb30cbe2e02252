using System.Collections.Generic;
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

        /// <summary>
        /// From a company record of the company info service (keys id, name, database, description).
        /// </summary>
        public Company(IDictionary<string, object> company)
        {
            Id = company["id"] as string;
            CompanyName = company["name"] as string;
            DatabaseName = company["database"] as string;
            Description = company["description"] as string;
        }

        public string Id { get; set; }

        public string CompanyName { get; set; }

        public string DatabaseName { get; set; }

        public string Description { get; set; }
    }
}
