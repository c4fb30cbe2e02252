/*
 * Shared constants for the SQL repositories: a numeric sort-order enum, the page-size cap and a
 * named-instance key.
 */
using VelreLor.AccountingCore;

namespace VelreLor.AccountingSQLRepositories
{
    public class AccountingSQLConstants
    {
        public enum SortOrder:int {

            DESC = 0,
            ASC = 1
        }
        public const int MAX_TAKE = 1000;
        public const string GLOBALCONFIGDATABASE_NAMEDINSTANCE = "GLOBAL";
    }
}
