/*
 * Declares system database setup: verifying and applying a connection, reading setup information,
 * provisioning static data and reading its status, and looking up cities, postal codes and country
 * codes.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Schema;
using System;
using System.Collections.Generic;

namespace MelsaLor.Logic.Contracts
{
    public interface IDatabaseSettingLogic
    {
        /// <summary>
        /// SetUpSystemDatabase, VerifyConnection and CheckDifferentSetupDatabase all take the same
        /// pair of a server type Guid and a connection string.
        /// </summary>
        ConnectionStatus SetUpSystemDatabase(Guid serverType, string connectionString);

        IList<DatabaseType> GetSupportedRepositoryType();

        DBSetUpConnectionStatus VerifyConnection(Guid serverType, string connectionString);

        bool CheckDifferentSetupDatabase(Guid serverType, string connectionString);

        DBSetupInfo GetDBSettingInfo();

        List<QuerySourceType> GetSupportedDataSourceTypes();

        /// <summary>
        /// Provision static tables
        /// </summary>
        /// <returns>Return provision status</returns>
        ProvisionStaticDataStatus ProvisionStaticData();

        /// <summary>
        /// Retrieve provision status from static tables
        /// </summary>
        /// <returns>Provision status</returns>
        ProvisionStaticDataStatus GetProvisionStaticDataStatus();

        /// <summary>
        /// Takes two string lists, searchKey and searchValue; GetPostalCodeInfo takes the same
        /// pair.
        /// </summary>
        List<City> GetCitiesInfo(List<string> searchKey, List<string> searchValue);

        List<PostCode> GetPostalCodeInfo(List<string> searchKey, List<string> searchValue);

        List<CountryCode> GetCountryCodes();
    }
}
