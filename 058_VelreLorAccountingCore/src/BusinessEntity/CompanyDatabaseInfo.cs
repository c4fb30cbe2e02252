/*
 * Describes one company database entry and its data folder, and records for a user name whether
 * that user may access it.
 */
namespace VelreLor.AccountingCore.BusinessEntity
{
    public class CompanyDatabaseInfo
    {
        public string Id { get; set; }
        public string CompanyName { get; set; }
        public string DatabaseName { get; set; }
        public string Description { get; set; }
        public string PervasiveDataFolder { get; set; }
        public bool UserHasPermissionToAccessCompany { get; set; }
        public string UserName { get; set; }
    }
}
