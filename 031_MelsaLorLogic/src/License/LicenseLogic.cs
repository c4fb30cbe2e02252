/*
 * Validates a license key and stores the resulting token, reports the stored license's status, and
 * gathers usage statistics for the license server. Validate checks the key with the license
 * validator, then gets an encrypted token. In online mode the token comes from the license manager
 * proxy; in offline mode the caller supplies it. It decrypts the token with
 * ConnectionStringCipher, reads it as a JSON Token, checks it, and replaces every stored license
 * setting with one new row. GetLicenseStatus and GetCurrentToken read that stored row back and
 * decrypt it, and Validate calls GetLicenseStatus first to choose its error messages.
 * CalculatePerformanceStatisticsTrend records this server before counting alive servers, cores,
 * permitted users and database types, and SavePerformanceStatisticsTrend persists the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models.Permissions.Dashboards;
using MelsaLor.Framework.Models.Permissions.Reports;
using MelsaLor.Logic.Authorization;
using MelsaLor.Licensing.Validator;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using Newtonsoft.Json;
using System.Reflection;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Core;
using MelsaLor.Core.Factories;
using System.Transactions;
using MelsaLor.Framework.Models.Permissions;
using System.Net;
using MelsaLor.Framework;
using System.Management;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Resource;
using App.Reporting;

namespace MelsaLor.Logic.License
{
    public class LicenseLogic : BusinessLogicBase, ILicenseLogic
    {
        /// <summary>
        /// Stateful: the key passed to SetLicence is what AssertValidLicense checks and what
        /// GetUserId is read from, so those calls must keep that order.
        /// </summary>
        private readonly ITelteraLicenseValidator _telteraLicenseValidator;
        private readonly ILicenseManagerProxy _licenseManagerProxy;

        public LicenseLogic(ITelteraLicenseValidator telteraLicenseValidator, ILicenseManagerProxy licenseManagerProxy, IExtensibilityFactory extensibility) : base(extensibility)
        {
            _telteraLicenseValidator = telteraLicenseValidator;
            _licenseManagerProxy = licenseManagerProxy;
        }

        #region ILicenseLogic

        /// <summary>
        /// Returns the decrypted token when the key and token pass every check; each failure throws
        /// a TelteraModelException carrying one error on the LicenseKey or TokenKey property.
        /// Nothing is stored unless every check passes.
        /// </summary>
        public Token Validate(string licenseKey, string tokenKey)
        {
            // The admin check runs before any validation work or storage change.
            AuthorizationService.RequireSystemAdminPermission();
            var token = new Token();
            // A null or empty token key selects online mode, where the token is fetched from the
            // server instead of supplied by the caller.
            var isOnline = string.IsNullOrEmpty(tokenKey);
            var serverToken = string.Empty;
            var serverTokenFormated = string.Empty;
            var modelErrors = new ModelErrors();

            // Reads the currently stored license so that each error message can say whether a
            // valid license is already in place.
            bool isHaveLicenseTail = IsClientHaveLicenseAndValidInCurrentRange();
            var validMessage = isOnline
                ? isHaveLicenseTail
                    ? Messages.LicenseInvalidLicenseWhenAlreadyHasValidLicenseOnlineMode
                    : Messages.LicenseInvalidLicenseOnlineMode
                : isHaveLicenseTail
                    ? Messages.LicenseInvalidLicenseWhenAlreadyHasValidLicenseOfflineMode
                    : Messages.LicenseInvalidLicenseOfflineMode;

            try
            {
                // The key must pass the validator before any token is requested or decrypted.
                _telteraLicenseValidator.SetLicence(licenseKey);
                _telteraLicenseValidator.AssertValidLicense();
                serverTokenFormated = string.Empty;
            }
            catch (Exception ex)
            {
                extensibility.GetDefaultLogManager()?.GetLogger(GetType()).Error(ex);
                modelErrors.AddError(() => token.LicenseKey, validMessage, "");
                throw new TelteraModelException(modelErrors);
            }

            if (isOnline) // online
            {
                try
                {
                    // Online mode sends no statistics (null) with the request; any exception
                    // becomes a "cannot contact server" model error.
                    serverToken = _licenseManagerProxy.RequestToken(licenseKey, null).TokenKey;
                }
                catch (Exception ex)
                {
                    extensibility.GetDefaultLogManager()?.GetLogger(GetType()).Error(ex);
                    modelErrors.AddError(() => token.LicenseKey, isHaveLicenseTail ? Messages.LicenseOnlineModeValidCannotContactServer : Messages.LicenseOnlineModeCannotContactServer, "");
                    throw new TelteraModelException(modelErrors);
                }
            }
            else
            {
                serverToken = tokenKey;
            }

            try
            {
                // A token that cannot be decrypted is reported against TokenKey with the same
                // invalid-license message.
                serverTokenFormated = ConnectionStringCipher.Decrypt(serverToken);
            }
            catch
            {
                modelErrors.AddError(() => token.TokenKey, validMessage, "");
                throw new TelteraModelException(modelErrors);
            }

            token = JsonConvert.DeserializeObject<Token>(serverTokenFormated);

            // validate
            var companyId = _telteraLicenseValidator.GetUserId();
            // The token must belong to the same company id that the validator read from the
            // license key, or the whole request is rejected.
            if (companyId.Equals(token.CompanyId))
            {
                token.TokenKey = serverToken;
                if (token.LicenseEndDate < DateTime.UtcNow)
                {
                    modelErrors.AddError(() => token.LicenseKey, Messages.ExpiredLicense, "");
                    throw new TelteraModelException(modelErrors);
                }

                // The disabled flag is only enforced online; an offline token is accepted whatever
                // its LicenseEnable value.
                if (isOnline) // check disable on online mode
                {
                    if (!token.LicenseEnable)
                    {
                        modelErrors.AddError(() => token.LicenseKey, Messages.DisabledLicense, "");
                        throw new TelteraModelException(modelErrors);
                    }
                }

                // A license that starts in the future is refused only while a current valid
                // license exists. With no valid license stored, it replaces the stored one and
                // takes effect later.
                if (token.StartDate > DateTime.UtcNow && isHaveLicenseTail) // valid in future, check HasLicenseTail
                {
                    validMessage = isOnline ? Messages.LicenseValidInFutureOnlineMode : Messages.LicenseValidInFutureOfflineMode;
                    validMessage = string.Format(validMessage, token.StartDate.Date.ToShortDateString(), token.LicenseEndDate.Date.ToShortDateString());
                    modelErrors.AddError(() => token.LicenseKey, validMessage, "");
                    throw new TelteraModelException(modelErrors);
                }

                var systemDbRepository = extensibility.GetSystemRepository();
                // Deleting first keeps exactly one license setting stored; GetLicenseSetting reads
                // that single row.
                systemDbRepository.DeleteAllLicenseSetting();
                var newLicense = systemDbRepository.AddLicenseSetting(new LicenseSetting
                {
                    Id = Guid.NewGuid(),
                    LicenseKey = licenseKey,
                    Token = serverToken,
                    Online = isOnline,
                    LastRefresh = DateTime.UtcNow
                });
            }
            else
            {
                modelErrors.AddError(() => token.LicenseKey, validMessage, "");
                throw new TelteraModelException(modelErrors);
            }

            return token;
        }

        /// <summary>
        /// Asks the server for a token, optionally sending usage statistics, and returns it
        /// decrypted with TokenKey set to the encrypted form. A null response throws InvalidLicense
        /// and an expired token throws ExpiredLicense.
        /// </summary>
        public Token RequestToken(string licenseKey, PerformanceStatisticsTrend performaceStatisticsTrend = null)
        {
            var serverToken = new Token();
            var response = _licenseManagerProxy.RequestToken(licenseKey, performaceStatisticsTrend);

            if (response != null)
            {
                serverToken = JsonConvert.DeserializeObject<Token>(ConnectionStringCipher.Decrypt(response.TokenKey));
                serverToken.TokenKey = response.TokenKey;
                if (serverToken.LicenseEndDate < DateTime.UtcNow)
                {
                    throw new LicenseException(Messages.ExpiredLicense);
                }
            }
            else
            {
                throw new LicenseException(Messages.InvalidLicense);
            }

            return serverToken;
        }

        /// <summary>
        /// Builds status from the stored token; returns null when no license is stored.
        /// </summary>
        public LicenseStatus GetLicenseStatus()
        {
            var license = Repository.GetLicenseSetting();
            var setting = GlobalSetting;
            if (license == null) return null;

            // Day counts are measured from today's UTC midnight. If the end is 10.5 days after it,
            // NumberOfDayToExpire is 10, and if the end was 0.5 days before it, the floor gives
            // -1. NumberOfDayToValid truncates: a start 2.7 days ahead gives 2, and any start
            // already reached gives 0.
            var token = JsonConvert.DeserializeObject<Token>(ConnectionStringCipher.Decrypt(license.Token));
            var licenseStatus = new LicenseStatus
            {
                NumberOfDayToExpire = (int)Math.Floor((token.LicenseEndDate - DateTime.UtcNow.Date).TotalDays),
                NumberOfDayToValid = (token.StartDate - DateTime.UtcNow.Date).Days <= -1 ? 0 : (token.StartDate - DateTime.UtcNow.Date).Days,
                Disabled = token.LicenseEnable ? false : true
            };
            // An offline token is always reported as enabled and connected.
            if (token.LicenseOnlineMode == false)
            {
                licenseStatus.Disabled = false;
                licenseStatus.Connected = true;
            }
            else
            {
                licenseStatus.Connected = true;
                // Any exception from contacting the license server is swallowed so that status can
                // still be returned.
                try
                {
                    var serverToken = _licenseManagerProxy.RequestToken(license.LicenseKey, null);
                    licenseStatus.Connected = true;
                }
                catch (Exception)
                {
                }
            }
            TimeSpan? timeSpan = null;
            // The lost-connection check applies only to licenses stored in online mode that have a
            // recorded LastRefresh; it compares the elapsed time with the
            // LostConnectionAllowPeriod setting.
            if (license.Online && license.LastRefresh != null && license.LastRefresh != DateTime.MinValue)
            {
                licenseStatus.ExceedLostConnectionAllowPeriod = (timeSpan = DateTime.UtcNow - license.LastRefresh)?.Minutes > setting.LostConnectionAllowPeriod;
            }

            licenseStatus.IsAdminUser = CurrentUser.IsSystemAdmin() ? true : false;
            licenseStatus.TrialLicense = token.LicenseTrial;
            // The expiry warning is computed only for enabled licenses that have already started.
            // A trial uses its own threshold, so 5 days left against a threshold of 7 sets it to
            // true.
            if (licenseStatus.Disabled == false && token.StartDate <= DateTime.UtcNow.Date)
            {
                licenseStatus.MeetExprireWarningPeriod = licenseStatus.TrialLicense
                    ? licenseStatus.NumberOfDayToExpire <= setting.LicenseExpiredWarningTrial
                    : licenseStatus.NumberOfDayToExpire <= setting.LicenseExpiredWarningPeriod;
            }

            return licenseStatus;
        }

        /// <summary>
        /// Returns the stored token decrypted, with LicenseKey and TokenKey taken from the stored
        /// row, or null when no license is stored.
        /// </summary>
        public Token GetCurrentToken()
        {
            Token serverToken = null;
            var systemDbRepository = extensibility.GetSystemRepository();
            var license = systemDbRepository.GetLicenseSetting();

            if (license != null)
            {
                serverToken = JsonConvert.DeserializeObject<Token>(ConnectionStringCipher.Decrypt(license.Token));
                serverToken.LicenseKey = license.LicenseKey;
                serverToken.TokenKey = license.Token;
            }

            return serverToken;
        }

        /// <summary>
        /// Builds one snapshot of deployment usage. Its base comes from the repository and the
        /// remaining fields are filled here.
        /// </summary>
        public PerformanceStatisticsTrend CalculatePerformanceStatisticsTrend()
        {
            // Records this server first so that it counts among the alive servers queried next.
            bool serverInformationSaved = InsertOrUpdateServerInformation();

            // A server counts as alive when its record was modified within the last 24 hours;
            // cores are summed over those servers only.
            var aliveServers = Repository.SelectAll<ServerInformation>()
                                .Where(g => g.Modified != null && g.Modified >= (DateTime.UtcNow.AddDays(-1))).ToList();
            var performaceStatisticsTrend = Repository.CalculatePerformanceStatisticsTrend();

            performaceStatisticsTrend.Id = Guid.NewGuid();
            performaceStatisticsTrend.NumberOfCore = aliveServers.Sum(g => g.ServerCore);
            performaceStatisticsTrend.NumberOfServer = aliveServers.Count;
            performaceStatisticsTrend.TelteraVersion = Assembly.GetCallingAssembly().GetName().Version.ToString();
            performaceStatisticsTrend.NumberOfCreateDashboardUser = CaculateNumberUsersHaveDasbhoardPermission();
            performaceStatisticsTrend.NumberOfCreateReportUser = CaculateNumberUsersHaveReportPermission();

            var configurationDataServerType = MelsaLor.Framework.SystemConfiguration.Instance.DatabaseSetupInfo.ServerTypeId;
            // The configuration database name is null when no supported repository matches the
            // configured server type id.
            performaceStatisticsTrend.TelteraConfigurationDatabase = extensibility.GetSupportedSystemRepository()
                .FirstOrDefault(it => it.DatabaseTypeId == configurationDataServerType)?.DatabaseTypeName;
            performaceStatisticsTrend.DatabaseTypesInUse = CalculateDatabaseTypesInUse();
            performaceStatisticsTrend.Created = DateTime.UtcNow;

            return performaceStatisticsTrend;
        }

        public string GetProductVersion()
        {
            Version version = Assembly.GetCallingAssembly().GetName().Version;
            return $"{version.Major}.{version.Minor}.{version.Build}";
        }

        /// <summary>
        /// Inserts the snapshot unless the latest stored one was created on the current UTC date or
        /// later. In that case it overwrites that row, reusing its Id, so repeated saves on one day
        /// keep updating the same row.
        /// </summary>
        public PerformanceStatisticsTrend SavePerformanceStatisticsTrend(PerformanceStatisticsTrend performaceStatisticsTrend)
        {
            var lastEntity = Repository.GetLatestPerformanceStatisticsTrend();
            if (lastEntity == null || lastEntity.Created == null
                || lastEntity.Created.Value.Date < DateTime.UtcNow.Date)
            {
                var newId = Repository.Insert(performaceStatisticsTrend);
            }
            else
            {
                performaceStatisticsTrend.Id = lastEntity.Id;
                performaceStatisticsTrend.State = Framework.Constants.EntityState.Modified;
                Repository.Update(performaceStatisticsTrend, false, false);
            }

            return performaceStatisticsTrend;
        }

        #endregion

        /// <summary>
        /// True only when a license is stored, enabled, already started and has at least one whole
        /// day left (NumberOfDayToExpire above 0).
        /// </summary>
        private bool IsClientHaveLicenseAndValidInCurrentRange()
        {
            var status = GetLicenseStatus();
            if (status != null && status.Disabled == false && status.NumberOfDayToValid == 0 && status.NumberOfDayToExpire > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Counts distinct users who can create reports: every system admin plus each user in a
        /// role whose permission selects CanCreateNewReport. Distinct removes admins who also hold
        /// such a role and users with several such roles.
        /// </summary>
        private int CaculateNumberUsersHaveReportPermission()
        {
            var allReportPermissionlessRole = new List<RoleDetail>();
            var allRolesPermission = CaculateAllRolesPermission();
            var adminUsers = Repository.GetSystemAdminUsers().Select(g => g.Id).ToList();
            foreach (var roleDetail in allRolesPermission)
            {
                if (AuthorizationService.IsPermissionSelected(roleDetail.Permission, p => p.Reports.CanCreateNewReport.Value))
                {
                    allReportPermissionlessRole.Add(roleDetail);
                }
            }
            if (allReportPermissionlessRole.Count > 0)
            {
                var ids = allReportPermissionlessRole.Select(g => g.Id).ToList();
                var userRoles = Repository.GetAllUserRoles();
                foreach (var userRole in userRoles)
                {
                    if (ids.Contains(userRole.RoleId))
                    {
                        adminUsers.Add(userRole.UserId);
                    }
                }
            }
            adminUsers = adminUsers.Distinct().ToList();
            return adminUsers.Count;
        }
        /// <summary>
        /// Role permissions are fetched through AppCache, with CalculateAllRolesPermission as the
        /// loader used when nothing is cached.
        /// </summary>
        private List<RoleDetail> CaculateAllRolesPermission()
        {
            Func<List<RoleDetail>> allRolesPermission = CalculateAllRolesPermission;
            return AppCache.Instance.GetOrAddAllRolesPermission(allRolesPermission);
        }
        /// <summary>
        /// Same counting as the report version, but checks CanCreateNewDashboard.
        /// </summary>
        private int CaculateNumberUsersHaveDasbhoardPermission()
        {
            var allDashboardPermissionlessRole = new List<RoleDetail>();
            var allRolesPermission = CaculateAllRolesPermission();
            var adminUsers = Repository.GetSystemAdminUsers().Select(g => g.Id).ToList();
            foreach (var roleDetail in allRolesPermission)
            {
                if (AuthorizationService.IsPermissionSelected(roleDetail.Permission, p => p.Dashboards.CanCreateNewDashboard.Value))
                {
                    allDashboardPermissionlessRole.Add(roleDetail);
                }
            }
            if (allDashboardPermissionlessRole.Count > 0)
            {
                var ids = allDashboardPermissionlessRole.Select(g => g.Id).ToList();
                var userRoles = Repository.GetAllUserRoles();
                foreach (var userRole in userRoles)
                {
                    if (ids.Contains(userRole.RoleId))
                    {
                        adminUsers.Add(userRole.UserId);
                    }
                }
            }
            adminUsers = adminUsers.Distinct().ToList();
            return adminUsers.Count;
        }

        /// <summary>
        /// Groups active connection strings by server type id and labels each group with its
        /// adaptor name up to and including the first '-', followed by the count. Two connections
        /// of a type named "Abc-Def" give "Abc- 2". A name without '-' gives an empty label, and
        /// ids with no matching adaptor are skipped. The labels are sorted and joined with ", ".
        /// </summary>
        private string CalculateDatabaseTypesInUse()
        {
            var allConnectionStrings = Repository.GetActiveConnectionStringsServerTypeId();
            var groupByDbId = allConnectionStrings.GroupBy(s => s);
            var resultItems = new List<string>();

            var dbAdaptors = extensibility.GetSupportedAdaptors();
            foreach (var item in groupByDbId)
            {
                var dbAdaptor = dbAdaptors.FirstOrDefault(it => it.DatabaseTypeId == item.Key);
                if (dbAdaptor != null)
                {
                    string currentElement = dbAdaptor.DatabaseTypeName.Substring(0, dbAdaptor.DatabaseTypeName.IndexOf('-') + 1);
                    resultItems.Add($"{currentElement} {item.Count()}");
                }
            }

            resultItems = resultItems.OrderBy(r => r).ToList();

            return string.Join(", ", resultItems);
        }

        /// <summary>
        /// Upserts this machine's record keyed by its lowercased DNS host name. An existing row
        /// keeps its Id and Version so the update targets it, and Modified is refreshed each time;
        /// the method returns true whenever it returns.
        /// </summary>
        private bool InsertOrUpdateServerInformation()
        {
            var serverName = Dns.GetHostEntry(Environment.MachineName).HostName.ToLower();
            var serverInformation = new ServerInformation
            {
                Id = Guid.NewGuid(),
                ServerName = serverName,
                ServerCore = CalculateServerCore(),
                Created = DateTime.UtcNow,
                Modified = DateTime.UtcNow,
                Deleted = false
            };

            var serversInformation = Repository.SelectByField<ServerInformation>(g => g.ServerName, serverName);
            var currentServerInformation = serversInformation?.FirstOrDefault(); 
            if (currentServerInformation == null)
            {
                var newId = Repository.Insert(serverInformation);
            }
            else
            {
                serverInformation.Id = currentServerInformation.Id;
                serverInformation.Version = currentServerInformation.Version;
                var result = Repository.Update(serverInformation);
            }

            return true;
        }

        /// <summary>
        /// Sums physical cores over every Win32_Processor instance through WMI. On any failure it
        /// falls back to Environment.ProcessorCount, which counts logical processors.
        /// </summary>
        private int CalculateServerCore()
        {
            try
            {
                int cpuCoreCount = 0;
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select NumberOfCores from Win32_Processor");

                foreach (var item in searcher.Get())
                {
                    cpuCoreCount += Int32.Parse(item["NumberOfCores"].ToString());
                }
                return cpuCoreCount;
            }
            catch
            {
                return Environment.ProcessorCount;
            }
        }

        /// <summary>
        /// Loads every role's permission from the repository; used as the cache loader above.
        /// </summary>
        private List<RoleDetail> CalculateAllRolesPermission()
        {
            return Repository.GetAllRolesPermission();
        }
    }
}
