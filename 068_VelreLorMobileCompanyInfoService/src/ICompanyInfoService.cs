/*
 * Declares the company lookups offered to mobile callers: company lists and single-company info as
 * string-keyed dictionaries, plus access checks and permission details by database name.
 */
using System.Collections.Generic;

namespace VelreLor.Mobile.CompanyInfoService
{
    public interface ICompanyInfoService
    {
        IList<IDictionary<string, object>> GetCompanyList();

        IList<IDictionary<string, object>> GetUserCompanyList(string userName = null, string password = null);

        Sage.BISQL.Entities.CompanyDatabaseInfoWithUserPermission GetCompanyDatabaseInfoWithUserPermission(string dbName);

        /// <summary>
        /// The implementation matches this id against the database name.
        /// </summary>
        IDictionary<string, object> GetCompanyInfo(string id);

        Sage.BISQL.ReplicatedDatabase GetDatabaseByDatabaseNameForCurrentUser(string dbName);

        bool DoesUserHaveAccessToDatabase(string dbName);
    }
}
