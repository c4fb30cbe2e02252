using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Security;
using System.Threading.Tasks;
using Sage.Business.AOF;
using Sage.Business.Security;
using PelraRo.Licensing.Interfaces;
using VelreLor.LicenseAdmin.Core.Entities;
using VelreLor.LicenseAdmin.Core.Interfaces;
using VelreLor.LicenseAdmin.Core.Properties;
using VelreLor.LicenseAdmin.Core.Utilities;
using Sage.Configuration;
using Sage.Diagnostics;

namespace VelreLor.LicenseAdmin.Core.Services
{
    /// <summary>
    /// Class LicenseAdminService.
    /// </summary>
    public class LicenseAdminService : ILicenseAdminService
    {
        /// <summary>
        /// Null means the offline check has not run yet. Offline runs it on first read and keeps
        /// the outcome until PhoneHome or DoOffline sets it again.
        /// </summary>
        private bool? _offline;
        /// <summary>
        /// These three are filled only by DoOffline's out parameters, and they are read only while
        /// Offline is true.
        /// </summary>
        private DateTime _offlineSupportPlanExpiration;
        private DateTime _offlineExpiration;
        private IEnumerable<LicenseInfo> _offlineLicenseInfos;
        private readonly Product _product;
        private readonly ILicenseProxyService _licenseProxyService;

        /// <summary>
        /// Initializes a new instance of the <see cref="LicenseAdminService" /> class.
        /// </summary>
        /// <param name="licenseProxyService">The license proxy service.</param>
        /// <exception cref="ArgumentNullException">licenseProxyService</exception>
        public LicenseAdminService(ILicenseProxyService licenseProxyService)
        {
            _licenseProxyService = licenseProxyService ?? throw new ArgumentNullException(nameof(licenseProxyService));
            // Every license built or validated here uses this fixed product id and version.
            _product = new Product("STO", new Version("1.0"));
        }

        /// <summary>
        /// Gets the license info.
        /// </summary>
        /// <value>The license info.</value>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public IEnumerable<LicenseInfo> LicenseInfo
        {
            get
            {
                // MinValue means no update time is known, so the one-year age check is skipped.
                if (LastUpdate != DateTime.MinValue)
                {
                    // If the last update is more than a year old, no license is returned at all,
                    // so CanUse and GetLicensesForIds also find nothing. For example, a LastUpdate
                    // 366 days ago gives an empty list.
                    if (DateTime.Now.AddYears(-1) > LastUpdate)
                    {
                        //Record the fact that you can't verify a license since you haven't phoned home in a year.
                        EventLogger.WriteMessage(string.Empty, Strings.MaximumUpdateSpanExceeded, MessageType.Warning);
                        return Enumerable.Empty<LicenseInfo>();
                    }
                }
                // LastUpdate above has already read Offline, so the offline validation has run
                // before _offlineLicenseInfos is returned.
                return Offline ? _offlineLicenseInfos : _licenseProxyService.GetInstalledLicenseInfo();
            }
        }

        /// <summary>
        /// Gets the support plan expiration.
        /// </summary>
        /// <value>The support plan expiration.</value>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public DateTime SupportPlanExpiration
        {
            // Each online read makes a new proxy call.
            get { return Offline ? _offlineSupportPlanExpiration : _licenseProxyService.GetServerStatusInfo().SupportPlanExpiration; }
        }

        /// <summary>
        /// Gets the last update.
        /// </summary>
        /// <value>The last update.</value>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public DateTime LastUpdate
        {
            // Offline, the last update is taken as one year before the file's expiration, so the
            // one-year check in LicenseInfo trips exactly when the file expires. For example, a
            // file expiring in 10 days gives a LastUpdate of one year minus 10 days ago.
            get { return Offline ? _offlineExpiration.AddYears(-1) : _licenseProxyService.GetServerStatusInfo().LastUpdate; }
        }

        /// <summary>
        /// Gets the registration information.
        /// </summary>
        /// <value>The registration information.</value>
        /// <exception cref="ArgumentNullException"></exception>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public RegistrationInfo RegistrationInfo
        {
            get { return _licenseProxyService.GetRegistrationInfo(); }
            set
            {
                // RegistrationName must not be null either, because its Length is read below.
                if (value == null) { throw new ArgumentNullException(nameof(value)); }

                //Fix for 40 chr max registration name
                if (value.RegistrationName.Length > 40)
                {
                    // Names longer than 40 characters are cut to their first 40 before anything is
                    // stored, so the proxy, the registry and the client file all get the same
                    // name.
                    value = new RegistrationInfo(value.ClientId, value.RegistrationName.Substring(0, 40));
                }
                // The proxy is updated first. If it throws, the registry and the client file are
                // left unchanged.
                _licenseProxyService.UpdateRegistrationInfo(value);

                //Writes the client ID and registration name to the registry.  The credentials are not specific
                //to any product so they are written to HKLM\Sage e.g. HKLM\Sage\ClientID and HKLM\Sage\RegistrationName.
                MachineConfigUtility.SetClientIdInRegistry(value.ClientId);
                MachineConfigUtility.SetRegistrationNameInRegistry(value.RegistrationName);
                //Since ClientListener only reads the client ID, during install, we have to update that as well.
                MachineConfigUtility.SetClientTxt(value.ClientId);
            }
        }

        /// <summary>
        /// Gets the client id.
        /// </summary>
        /// <value>The client id.</value>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string ClientId => _licenseProxyService.GetRegistrationInfo().ClientId;

        /// <summary>
        /// Gets the name of the registration.
        /// </summary>
        /// <value>The name of the registration.</value>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string RegistrationName => _licenseProxyService.GetRegistrationInfo().RegistrationName;


        /// <summary>
        /// Gets the name of the server.
        /// </summary>
        /// <value>The name of the server.</value>
        public string ServerName => _licenseProxyService.ServerName;

        /// <summary>
        /// Gets a value indicating whether [offline].
        /// </summary>
        /// <value><c>true</c> if [offline]; otherwise, <c>false</c>.</value>
        public bool Offline
        {
            get
            {
                if (!_offline.HasValue)
                {
                    DoOffline();
                }
                // DoOffline always assigns _offline, so after it runs HasValue holds. Without
                // that, an unset value still reads as false.
                return _offline.HasValue && _offline.Value;
            }
            private set { _offline = value; }
        }

        /// <summary>
        /// Gets the system fingerprint hash identifier.
        /// </summary>
        /// <value>The system fingerprint hash identifier.</value>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string SystemFingerprintHashId => OfflineLicenseFileUtility.SystemFingerprintHashId;

        /// <summary>
        /// Auto Updates if there's ClientID/RegistrationName info in the registry, but not in the proxysettings.xml file.
        /// </summary>
        public void AutoUpdateMissingRegistration()
        {
            // Each read of RegistrationInfo goes to the proxy service.
            var registrationInfo = RegistrationInfo;
            if (string.IsNullOrEmpty(registrationInfo?.ClientId) || string.IsNullOrEmpty(registrationInfo?.RegistrationName))
            {
                var clientId = MachineConfigUtility.GetClientIDFromRegistry();
                var registrationName = MachineConfigUtility.GetRegistrationNameFromRegistry();

                // Registry values are copied only when both are present. A half-filled pair in the
                // registry leaves the proxy untouched.
                if (!string.IsNullOrEmpty(clientId) && !string.IsNullOrEmpty(registrationName))
                {
                    _licenseProxyService.UpdateRegistrationInfo(new RegistrationInfo(clientId, registrationName));
                }
            }
        }

        /// <summary>
        ///     Gets the licenses for ids.
        /// </summary>
        /// <param name="ids">The ids.</param>
        /// <returns>IEnumerable{License}.</returns>
        public IEnumerable<License> GetLicensesForIds(IEnumerable<string> ids)
        {
            // A license is returned only if its id is in ids and it is valid now. The match is
            // ordinal and case-sensitive, and ids is enumerated once per license.
            return LicenseInfo.Where(li => ids.Any(id => id.Equals(li.License.LicenseId)) && IsValidLicense(li.License)).Select(li => li.License);
        }

        /// <summary>
        /// Phones the home.
        /// </summary>
        /// <returns>PhoneHomeResult.</returns>
        public PhoneHomeResult PhoneHome()
        {
            // None stays the result if the proxy returns a value not handled below. It is then
            // logged as an unknown error and all screen files are deactivated.
            var result = PhoneHomeResult.None;
            switch (_licenseProxyService.UpdateEntitlements())
            {
                case UpdateEntitlementsResult.Success:
                    // A successful online update clears offline mode, so later reads go back to
                    // the proxy service.
                    Offline = false;
                    result = PhoneHomeResult.Success;
                    break;
                case UpdateEntitlementsResult.ConnectionFailed:
                    // When the server cannot be reached, a valid offline license file counts as
                    // success. DoOffline also sets Offline, which switches the data sources the
                    // properties read.
                    switch (DoOffline())
                    {
                        case ValidateLicenseFileResult.Success:
                            result = PhoneHomeResult.Success;
                            break;
                        case ValidateLicenseFileResult.InvalidSignature:
                            result = PhoneHomeResult.OfflineFileInvalidSignature;
                            break;
                        case ValidateLicenseFileResult.Expired:
                            result = PhoneHomeResult.OfflineFileExpired;
                            break;
                        case ValidateLicenseFileResult.CustomerNameMismatch:
                            result = PhoneHomeResult.OfflineFileCustomerNameMismatch;
                            break;
                        case ValidateLicenseFileResult.ServerFingerprintMismatch:
                            result = PhoneHomeResult.OfflineFileServerFingerprintMismatch;
                            break;
                        case ValidateLicenseFileResult.FileNotFound:
                            // A missing offline file is reported as a connection failure. That is
                            // the one failure that keeps the current screen files active.
                            result = PhoneHomeResult.FailedToContactEntitlementServer;
                            break;
                    }

                    break;
                case UpdateEntitlementsResult.AuthenticationFailed:
                    result = PhoneHomeResult.UnknownRegistrationInfo;
                    break;
                case UpdateEntitlementsResult.QuoteExhausted:
                    result = PhoneHomeResult.NoUsesAvailable;
                    break;
                case UpdateEntitlementsResult.AuthorizationFailed:
                    result = PhoneHomeResult.ServerNotAuthorized;
                    break;
                case UpdateEntitlementsResult.ServerRegistrationFailed:
                    result = PhoneHomeResult.WrongRegistrationInfoForServer;
                    break;
                case UpdateEntitlementsResult.ActionNotAllowedForClientLicenseService:
                    result = PhoneHomeResult.ActionNotAllowedForClientLicenseService;
                    break;
            }

            // Even after a successful update, a failed version check turns the result into
            // InvalidVersion and deauthorizes this server.
            if (result == PhoneHomeResult.Success && !ValidateVersion())
            {
                result = PhoneHomeResult.InvalidVersion;
                DeauthorizeLicenseServer();
            }

            // The version check must run first, so that an unentitled version never gets its
            // screen files updated.
            if (result == PhoneHomeResult.Success)
            {
                UpdateScreenFiles();
            }
            else if (result != PhoneHomeResult.FailedToContactEntitlementServer)
            {
                // Every failure except an unreachable server deactivates all screen files.
                ScreenFileUtility.DeactivateAllScreenFiles(string.Empty);
            }

            LogPhoneHomeResult(result);

            try
            {
                // Any non-empty machine-level value triggers the support-tools attempt on every
                // phone-home. Exceptions are swallowed so they never change the returned result.
                if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("SAGE_SANDBOX", EnvironmentVariableTarget.Machine)))
                {
                    EnableSupportTools(string.Empty);
                }
            }
            catch
            {
                //Continue without enabling Support Tools.
            }
            return result;
        }

        /// <summary>
        /// Deauthorizes the license server.
        /// </summary>
        public DeauthorizeLicenseServerResult DeauthorizeLicenseServer()
        {
            // Screen files are deactivated only when the server ends up deauthorized, either now
            // or already. Every other outcome leaves them as they are.
            DeauthorizeLicenseServerResult result = _licenseProxyService.DeauthorizeLicenseServer();
            switch (result)
            {
                case DeauthorizeLicenseServerResult.AlreadyDeauthorized:
                case DeauthorizeLicenseServerResult.Success:
                    ScreenFileUtility.DeactivateAllScreenFiles(string.Empty);
                    break;
                case DeauthorizeLicenseServerResult.ActionNotAllowedForClientLicenseService:
                case DeauthorizeLicenseServerResult.AuthenticationFailed:
                case DeauthorizeLicenseServerResult.WrongRegistrationInfoForServer:
                case DeauthorizeLicenseServerResult.UnknownLicenseServerId:
                    break;
            }
            return result;
        }

        /// <summary>
        /// Valids the support plan.
        /// </summary>
        /// <returns><c>true</c> if the support plan has not expired.</returns>
        public bool ValidSupportPlan()
        {
            // The comparison is inclusive, so a plan expiring at this exact instant still counts
            // as valid.
            return SupportPlanExpiration >= DateTime.Now;
        }

        /// <summary>
        /// Gets the user friendly expiration date string. Returns DateTime if expiration is beyond 30 days.
        /// </summary>
        /// <param name="license">The license.</param>
        /// <returns>System.String.</returns>
        /// <exception cref="ArgumentNullException"></exception>
        public string GetUserFriendlyExpirationDateString(License license)
        {
            if (license == null) { throw new ArgumentNullException(nameof(license)); }
            DateTime currentDate = DateTime.Now;
            // Within 30 days of expiry the text counts days left; otherwise it shows the date 30
            // days before expiry. For example, an expiry 45 days away shows the date 15 days from
            // now.
            if (currentDate.AddDays(30) > license.ExpirationDate)
            {
                return string.Format(CultureInfo.CurrentCulture, "In {0} days", DaysLeftInGracePeriod(license));
            }
            currentDate = license.ExpirationDate;
            currentDate = currentDate.AddDays(-30);
            return currentDate.ToShortDateString();
        }

        /// <summary>
        /// Days the left in grace period.
        /// </summary>
        /// <param name="license">The license.</param>
        /// <returns>System.Int32.</returns>
        /// <exception cref="ArgumentNullException"></exception>
        public int DaysLeftInGracePeriod(License license)
        {
            if (license == null) { throw new ArgumentNullException(nameof(license)); }
            // Counting from the last second of today drops partial days, and an expiry in the past
            // clamps to 0. For example, an expiry at the same clock time 10 days ahead gives 9.
            var currentDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59, DateTimeKind.Local);
            var result = license.ExpirationDate.Subtract(currentDate).Days;
            return result > 0 ? result : 0;
        }

        /// <summary>
        /// Determines whether this instance can use the specified app id.
        /// </summary>
        /// <param name="appId">The app identifier.</param>
        /// <returns><c>true</c> if this instance can use the specified app id; otherwise, <c>false</c>.</returns>
        public bool CanUse(string appId)
        {
            // The id match is ordinal and case-sensitive. A matching license that is expired or
            // has no uses left does not count.
            return LicenseInfo.Any(li => li.License.LicenseId.Equals(appId) && IsValidLicense(li.License));
        }

        /// <summary>
        /// Determines whether [is valid license] [the specified license].
        /// </summary>
        /// <param name="license">The license.</param>
        /// <returns><c>true</c> if [is valid license] [the specified license]; otherwise, <c>false</c>.</returns>
        /// <exception cref="ArgumentNullException"></exception>
        public bool IsValidLicense(License license)
        {
            if (license == null) { throw new ArgumentNullException(nameof(license)); }
            // A use-counted license needs at least one use. An uncounted license passes whatever
            // its UseCount is. Expiry is inclusive of the current instant.
            return (license.UseCount > 0 || !license.IsUseCountedLicense) && license.ExpirationDate >= DateTime.Now;
        }

        /// <summary>
        /// Unallocateds the use count.
        /// </summary>
        /// <param name="licenseInfo">The license information.</param>
        /// <returns>System.Int32.</returns>
        /// <exception cref="ArgumentNullException"></exception>
        public int UnallocatedUseCount(LicenseInfo licenseInfo)
        {
            if (licenseInfo == null) { throw new ArgumentNullException(nameof(licenseInfo)); }
            // These are the uses held by no server. For example, 10 total with 3 on other servers
            // and 2 here leaves 5. The result is not clamped and can be negative.
            return licenseInfo.TotalUseCount - licenseInfo.AllocatedToOtherServersUseCount - licenseInfo.License.UseCount;
        }

        /// <summary>
        /// Sets the allocation mode aquire all.
        /// </summary>
        public void SetAllocationModeAquireAll()
        {
            _licenseProxyService.SetAllocationModeToAll();
        }

        /// <summary>
        /// Sets the allocation mode aquire single.
        /// </summary>
        public void SetAllocationModeAquireSingle()
        {
            // One use is requested per license now visible. ToDictionary throws if two entries
            // have equal License keys. An empty list sends an empty request.
            var requests = LicenseInfo.ToDictionary(licenseInfo => licenseInfo.License, licenseInfo => 1);
            SetAllocationModeAquireRequested(requests);
        }

        /// <summary>
        /// Sets the allocation mode aquire requested.
        /// </summary>
        /// <param name="requests">The requests.</param>
        public void SetAllocationModeAquireRequested(Dictionary<License, int> requests)
        {
            _licenseProxyService.SetAllocationModeAcquireRequested(requests);
        }

        /// <summary>
        /// Enables the support tools.
        /// </summary>
        public bool EnableSupportTools(string supportToolsCode)
        {
            // A code supplied by the caller unlocks support tools for one day. A generated code
            // extends this to one year.
            DateTime validDays = DateTime.Now.AddDays(1);

            if (String.IsNullOrEmpty(supportToolsCode))
            {
                // Without a code, only a dev-mode machine may go on, and its code is the hash of
                // today's UTC date.
                if (!IsDevModeAllowed()) { return false; }
                supportToolsCode = CryptoUtility.HashValue(DateTime.UtcNow.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture));
                validDays = DateTime.Now.AddYears(1);
            }
            // Accepted codes are hashes of today's and the previous UTC date in invariant
            // MM/dd/yyyy form, so a code stays usable across two UTC days.
            var tomorrowString = CryptoUtility.HashValue(DateTime.UtcNow.AddDays(-1d).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture));
            var nowString = CryptoUtility.HashValue(DateTime.UtcNow.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture));

            if (supportToolsCode.Equals(tomorrowString) || supportToolsCode.Equals(nowString))
            {
                // Each support-tool id gets a license ending at validDays. The sequence is lazy
                // and is enumerated by UpdateScreenFiles.
                IEnumerable<License> licenses = CommonDefs.SupportToolsIds.Select(s => new License(_product, s, validDays, -1));
                // TC is left out when it is already validly licensed, so only the other ids are
                // written.
                if (CanUse("TC")) { licenses = licenses.Where(li => !li.LicenseId.Equals("TC")); }
                ScreenFileUtility.UpdateScreenFiles(string.Empty, licenses, LastUpdate, string.Empty, true);
                String value = Environment.GetEnvironmentVariable("VELRELOR_DO_NOT_PAUSE_REPLICATOR", EnvironmentVariableTarget.Machine);
                // Only the exact value "1" skips creating the marker file. Any other value, or
                // none, creates it.
                if (!String.IsNullOrEmpty(value) && value == "1")
                {
                    //No pausing for the replicator
                }
                else
                {
                    // Disposing at once releases the handle and leaves an empty file; its presence
                    // is what matters.
                    System.IO.File.Create(MachineConfigUtility.GetSupportToolsFileLocation()).Dispose();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Disables the support tools.
        /// </summary>
        public void DisableSupportTools()
        {
            IEnumerable<string> ids = CommonDefs.SupportToolsIds;
            // This mirrors EnableSupportTools: a validly licensed TC keeps its screen file.
            if (CanUse("TC")) { ids = ids.Where(s => !s.Equals("TC")); }
            ScreenFileUtility.DeactivateSpecificScreenFiles(ids, string.Empty);

            // File.Delete does not throw when the file does not exist, so disabling twice is
            // harmless.
            System.IO.File.Delete(MachineConfigUtility.GetSupportToolsFileLocation());
        }

        /// <summary>
        /// Determines whether [are support tools enabled].
        /// </summary>
        /// <returns><c>true</c> if [are support tools enabled]; otherwise, <c>false</c>.</returns>
        public bool AreSupportToolsEnabled()
        {
            return ScreenFileUtility.IsTDEnabled(string.Empty);
        }

        /// <summary>
        /// Copies a license file from the specified path to the global directory
        /// for offline license file updates. Any existing license file in the
        /// global directory will be overwritten.
        /// </summary>
        /// <param name="sourcePath">A file to copy to the license file directory.</param>
        /// <exception cref="ArgumentNullException"><paramref name="sourcePath"/> is <c>null</c>.</exception>
        /// <exception cref="ArgumentException"><paramref name="sourcePath"/> is <strong>Nothing</strong> or is otherwise an invalid path.</exception>
        /// <exception cref="FileNotFoundException"><paramref name="sourcePath"/> was not found.</exception>
        /// <exception cref="UnauthorizedAccessException"><paramref name="sourcePath"/> does not have the proper privilege.</exception>
        /// <exception cref="ArgumentException">License file NAME does not match this server customer NAME.</exception>
        /// <exception cref="ArgumentException">System fingerprint does not match this server system fingerprint.</exception>
        /// <exception cref="ArgumentException"><paramref name="sourcePath"/> Not a valid license file.</exception>
        public void CopyLicenseFileToGlobal(string sourcePath)
        {
            OfflineLicenseFileUtility.CopyLicenseFileToGlobal(sourcePath);
        }

        /// <summary>
        /// Provides the list of STO users define in the database
        /// </summary>
        public IEnumerable<Tuple<string, string, string, string>> GetSTOUsers()
        {
            var users = new System.Collections.ObjectModel.Collection<Tuple<string, string, string, string>>();

            DataTable dt;
            // The service is disposed right after the query. The returned table is read
            // afterwards.
            using (var svc = EntityServiceFactory.Create(SecuritySetup.RetrieveSession()))
            {
                dt = UserServices.GetUsers(svc);
            }

            foreach (DataRow row in dt.Rows)
            {
                UserClass val = new UserClass();
                val.LoadValues(row);

                users.Add(new Tuple<string, string, string, string>(val.UserId, val.UserName, val.Description, val.LinkedWindowsUser));
            }

            // Sorted by user name using the default string comparer.
            return users.OrderBy(user => user.Item2);
        }

        /// <summary>
        /// Provides a Dictionary of user details for STO Users, keyed by user id
        /// </summary>
        public async Task<Dictionary<string, Dictionary<string, string>>> FetchSTOUsersListAsync()
        {

            var sout = new Dictionary<string, Dictionary<string, string>>();

            foreach (var user in GetSTOUsers())
            {
                var userInfo = new Dictionary<string, string>
                {
                    { "User", user.Item2 },
                    { "Full Name", user.Item3 },
                    { "Windows User", user.Item4 }

                };

                // Add throws if two users share a user id.
                sout.Add(user.Item1, userInfo);
            }
            return sout;
        }

        /// <summary>
        /// Get Country from Registry
        /// </summary>
        /// <returns></returns>
        public string GetCountryFromRegistry()
        {
            // Any country code other than the three listed, including null, gives United States.
            var Country = "United States"; //Default

            //Get Country from Registry
            var CurrentCountry = SoftwareCountry.RetrieveCurrentSoftwareCountry();
            switch (CurrentCountry)
            {
                case "en-au":
                    Country = "Australia";
                    break;
                case "en-ca":
                    Country = "Canada";
                    break;
                case "en-us":
                    Country = "United States";
                    break;
            }

            return Country;
        }

        /// <summary>
        /// Helper method for CRE Setup to be able to set the version hash on an offline upgrade.
        /// </summary>
        /// <param name="versionHash">hash for Version Check</param>
        /// <returns>True if Version match, if null tries to fake Dev</returns>
        public bool OverwriteVersionHash(string versionHash)
        {
            // A null or empty hash writes a generated one only in dev mode. Otherwise nothing is
            // written, and the result rests on the stored value and the support plan.
            if (String.IsNullOrEmpty(versionHash))
            {
                EnableVersionIfDevMode();
            }
            else
            {
                MachineConfigUtility.SetVersionValidationHashInRegistry(versionHash);
            }

            // ValidateVersion may itself write a new hash while the support plan is current. So
            // this can return true even if the supplied hash does not match.
            return ValidateVersion();
        }

        public bool DoNotShowExpMsg(string regVal)
        {
            return MachineConfigUtility.DoNotShowExpMsg(regVal);
        }

        public void SetDoNotShowExpMsg(string regVal)
        {
            MachineConfigUtility.SetDoNotShowExpMsg(regVal);
        }

        private void UpdateScreenFiles()
        {
            var licenses = GetLicensesForIds(CommonDefs.LegacyLicenseIds);
            ScreenFileUtility.UpdateScreenFiles(RegistrationName, licenses, LastUpdate, string.Empty, false);
        }

        private void EnableVersionIfDevMode()
        {
            if (IsDevModeAllowed())
            {
                // This must build the same string as ValidateVersion: major version, client id and
                // registration name joined in that order. Changing one formula alone breaks the
                // match.
                var currentVersion = typeof(LicenseAdminService).Assembly.GetName().Version.Major.ToString(CultureInfo.InvariantCulture);
                var registrationInfo = RegistrationInfo;

                MachineConfigUtility.SetVersionValidationHashInRegistry(CryptoUtility.HashValue(
                    currentVersion + registrationInfo.ClientId + registrationInfo.RegistrationName));
            }
        }

        private bool IsDevModeAllowed()
        {
            //Vendor specific provisions
            bool batsClient = ClientId.Equals("12121212", StringComparison.OrdinalIgnoreCase) &&
                              RegistrationName.Equals("BATS INCORPORATED", StringComparison.OrdinalIgnoreCase);
            // Dev mode needs the machine flag plus either the domain check or the named client
            // above.
            return MachineConfigUtility.IsDevMode() && (MachineConfigUtility.IsOnSageDomain() || batsClient);
        }

        private ValidateLicenseFileResult DoOffline()
        {
            // The out parameters overwrite the cached offline data even when validation fails.
            // They are read only while Offline is true.
            ValidateLicenseFileResult result = OfflineLicenseFileUtility.Validate(RegistrationInfo, _product,
                out _offlineLicenseInfos, out _offlineSupportPlanExpiration, out _offlineExpiration);
            // Any result other than Success sets Offline to false, not back to unset.
            Offline = result == ValidateLicenseFileResult.Success;
            return result;
        }

        private bool ValidateVersion()
        {
            bool validVersion = false;
            // Only the major version is hashed, so a stored hash stays valid across minor
            // versions.
            var currentVersion = typeof(LicenseAdminService).Assembly.GetName().Version.Major.ToString(CultureInfo.InvariantCulture);
            var registrationInfo = RegistrationInfo;

            var validationHash = CryptoUtility.HashValue(currentVersion + registrationInfo.ClientId + registrationInfo.RegistrationName);
            // The registry read must return a non-null string for Equals.
            if (MachineConfigUtility.GetVersionValidationHashFromRegistry().Equals(validationHash))
            {
                validVersion = true;
            }
            else if (ValidSupportPlan())
            {
                // With a current plan, the hash for this version is stored, so the check later
                // passes even after the plan lapses.
                try
                {
                    MachineConfigUtility.SetVersionValidationHashInRegistry(validationHash);
                }
                catch (SecurityException)
                {
                    //This is a stop-gap for the time being until file is split from HKLM to HKCU.
                    //Until then we need to able to at least authorize a server.
                }
                // Valid for this call even if the write failed. Without write access, each later
                // call repeats the support-plan test.
                validVersion = true;
            }

            return validVersion;
        }

        private static void LogPhoneHomeResult(PhoneHomeResult result)
        {
            // Every result writes exactly one event entry, and only Success is logged as
            // Information.
            switch (result)
            {
                case PhoneHomeResult.Success:
                    EventLogger.WriteMessage(string.Empty, string.Format(CultureInfo.CurrentCulture, Strings.LicenseUpdateResult, "Success"), MessageType.Information);
                    break;
                case PhoneHomeResult.ActionNotAllowedForClientLicenseService:
                    EventLogger.WriteMessage(string.Empty, string.Format(CultureInfo.CurrentCulture, Strings.LicenseUpdateResult, "Action not allowed for client license service"), MessageType.Warning);
                    break;
                case PhoneHomeResult.FailedToContactEntitlementServer:
                    EventLogger.WriteMessage(string.Empty, string.Format(CultureInfo.CurrentCulture, Strings.LicenseUpdateResult, "Failed to contact entitlement server"), MessageType.Warning);
                    break;
                case PhoneHomeResult.NoUsesAvailable:
                    EventLogger.WriteMessage(string.Empty, string.Format(CultureInfo.CurrentCulture, Strings.LicenseUpdateResult, "No uses available"), MessageType.Warning);
                    break;
                case PhoneHomeResult.ServerNotAuthorized:
                    EventLogger.WriteMessage(string.Empty, string.Format(CultureInfo.CurrentCulture, Strings.LicenseUpdateResult, "Server not authorized"), MessageType.Warning);
                    break;
                case PhoneHomeResult.UnknownRegistrationInfo:
                    EventLogger.WriteMessage(string.Empty, string.Format(CultureInfo.CurrentCulture, Strings.LicenseUpdateResult, "Unknown registration information"), MessageType.Warning);
                    break;
                case PhoneHomeResult.WrongRegistrationInfoForServer:
                    EventLogger.WriteMessage(string.Empty, string.Format(CultureInfo.CurrentCulture, Strings.LicenseUpdateResult, "Wrong registration information for server"), MessageType.Warning);
                    break;
                case PhoneHomeResult.OfflineFileInvalidSignature:
                    EventLogger.WriteMessage(string.Empty, string.Format(CultureInfo.CurrentCulture, Strings.LicenseUpdateResult, "License file has invalid signature"), MessageType.Warning);
                    break;
                case PhoneHomeResult.OfflineFileExpired:
                    EventLogger.WriteMessage(string.Empty, string.Format(CultureInfo.CurrentCulture, Strings.LicenseUpdateResult, "License file expired"), MessageType.Warning);
                    break;
                case PhoneHomeResult.OfflineFileCustomerNameMismatch:
                    EventLogger.WriteMessage(string.Empty, string.Format(CultureInfo.CurrentCulture, Strings.LicenseUpdateResult, "License file customer name mismatch"), MessageType.Warning);
                    break;
                case PhoneHomeResult.OfflineFileServerFingerprintMismatch:
                    EventLogger.WriteMessage(string.Empty, string.Format(CultureInfo.CurrentCulture, Strings.LicenseUpdateResult, "License file server fingerprint mismatch"), MessageType.Warning);
                    break;
                case PhoneHomeResult.InvalidVersion:
                    EventLogger.WriteMessage(string.Empty, string.Format(CultureInfo.CurrentCulture, Strings.LicenseUpdateResult, "Off-plan customer not entitled for this version"), MessageType.Warning);
                    break;
                case PhoneHomeResult.None:
                default:
                    EventLogger.WriteMessage(string.Empty, string.Format(CultureInfo.CurrentCulture, Strings.LicenseUpdateResult, "Unknown error"), MessageType.Warning);
                    break;
            }
        }
    }
}
