/*
 * Lists the companies of the company register as CompanyDatabaseInfo records, one per company that
 * has a data folder, filled from its first folder. GetDatabases yields them lazily and asks the
 * repository, record by record, whether the named user may access that company at that folder.
 * GetUserCompanyList keeps the permitted records for a given user, while GetDatabaseByDatabaseName
 * searches as the current user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Data.CRE;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingServices.Company
{
    /// <summary>
    /// The company databases of the company register (one per company, at its first data folder),
    /// with the security check of whether the user may open each.
    /// </summary>
    public class CompanyService : ICompanyService
    {
        /// <summary>
        /// Lazy, so the repository is only resolved once a company with a data folder is
        /// enumerated.
        /// </summary>
        private readonly Lazy<IQXMMasterRepository> _qxmMasterRepository;
        private readonly ICurrentUserProvider _currentUserProvider;

        public CompanyService(Lazy<IQXMMasterRepository> qxmMasterRepository, ICurrentUserProvider currentUserProvider)
        {
            _qxmMasterRepository = qxmMasterRepository ?? throw new ArgumentNullException(nameof(qxmMasterRepository));
            _currentUserProvider = currentUserProvider ?? throw new ArgumentNullException(nameof(currentUserProvider));
        }

        public CompanyDatabaseInfo GetDatabaseByDatabaseName(string databaseName)
        {
            // GetDatabases is lazy, so the search stops at the first case-insensitive name match
            // and later companies get no permission check; null when nothing matches.
            return GetDatabases(_currentUserProvider.CurrentUser)
                .FirstOrDefault(database => string.Equals(database.DatabaseName, databaseName, StringComparison.OrdinalIgnoreCase));
        }

        public IEnumerable<CompanyDatabaseInfo> GetUserCompanyList(string userName)
        {
            // ToList runs the iterator once, so every permission check happens here rather than on
            // each later pass over the result.
            return GetDatabases(userName).Where(database => database.UserHasPermissionToAccessCompany).ToList();
        }

        private IEnumerable<CompanyDatabaseInfo> GetDatabases(string userName)
        {
            foreach (var company in CompanyList.GetList().Companies)
            {
                // A company with no data folders is skipped, so it never appears in either list.
                var dataFolder = company.DataFolders.FirstOrDefault();
                if (dataFolder == null)
                {
                    continue;
                }

                yield return new CompanyDatabaseInfo
                {
                    Id = company.CompanyId,
                    CompanyName = company.CompanyName,
                    DatabaseName = company.CompanyName,
                    Description = dataFolder.Description,
                    PervasiveDataFolder = dataFolder.DataFolderPath,
                    UserHasPermissionToAccessCompany = _qxmMasterRepository.Value.CanUserCanAccessCompany(userName, company.CompanyName, dataFolder.DataFolderPath),
                    UserName = userName
                };
            }
        }
    }
}
