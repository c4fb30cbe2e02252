/*
 * Reaches the licence server: reads installed licences, status and registration, updates
 * registration and entitlements, deauthorizes the server, and sets how licences are allocated.
 */
using System.Collections.Generic;
using PelraRo.Licensing.Interfaces;

namespace VelreLor.LicenseAdmin.Core.Interfaces
{
    /// <summary>
    /// The licence server as the licence administration reaches it.
    /// </summary>
    public interface ILicenseProxyService
    {
        string ServerName { get; }

        IEnumerable<LicenseInfo> GetInstalledLicenseInfo();

        ServerStatusInfo GetServerStatusInfo();

        RegistrationInfo GetRegistrationInfo();

        void UpdateRegistrationInfo(RegistrationInfo registrationInfo);

        UpdateEntitlementsResult UpdateEntitlements();

        DeauthorizeLicenseServerResult DeauthorizeLicenseServer();

        void SetAllocationModeToAll();

        /// <summary>
        /// Each licence in the dictionary is paired with an int requested for it.
        /// </summary>
        void SetAllocationModeAcquireRequested(IDictionary<License, int> requests);
    }
}
