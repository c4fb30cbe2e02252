using System.Collections.Generic;
using VelreLor.AccountingCore.BusinessEntity;

namespace VelreLor.AccountingServices.Company
{
    /// <summary>
    /// The company databases a user may open.
    /// </summary>
    public interface ICompanyService
    {
        /// <summary>
        /// The company database of that name (with whether the current user may open it), or null when none has it.
        /// </summary>
        CompanyDatabaseInfo GetDatabaseByDatabaseName(string databaseName);

        /// <summary>
        /// The companies the user may open.
        /// </summary>
        IEnumerable<CompanyDatabaseInfo> GetUserCompanyList(string userName);
    }
}
