// Stand-in for the licence server's client (PelraRo.Licensing.Proxy.LicenseServiceProxy): the licence server isn't here, so it always refuses.
using System;
using System.Collections.Generic;
using System.Linq;
using PelraRo.Licensing.Interfaces;

namespace PelraRo.Licensing.Proxy
{
    /// <summary>
    /// Grants nothing: no licence is installed, no update or support plan is recorded, entitlements
    /// can't be fetched and deauthorization is refused. Only the registration given to it is kept.
    /// </summary>
    public class LicenseServiceProxy
    {
        RegistrationInfo _registrationInfo = new RegistrationInfo(string.Empty, string.Empty);

        internal LicenseServiceProxy(Uri serviceUri)
        {
            ServiceUri = serviceUri;
        }

        public Uri ServiceUri { get; }

        public IEnumerable<LicenseInfo> GetInstalledLicenseInfo(Product product)
        {
            return Enumerable.Empty<LicenseInfo>();
        }

        public ServerStatusInfo GetServerStatusInfo(Product product)
        {
            return new ServerStatusInfo(DateTime.MinValue, DateTime.MinValue);
        }

        public RegistrationInfo GetRegistrationInfo()
        {
            return _registrationInfo;
        }

        public void UpdateRegistrationInfo(RegistrationInfo registrationInfo)
        {
            _registrationInfo = registrationInfo ?? throw new ArgumentNullException(nameof(registrationInfo));
        }

        public UpdateEntitlementsResult UpdateEntitlements(Product product)
        {
            return UpdateEntitlementsResult.ConnectionFailed;
        }

        public DeauthorizeLicenseServerResult DeauthorizeLicenseServer(Product product)
        {
            return DeauthorizeLicenseServerResult.AuthenticationFailed;
        }

        public void SetAllocationModeToAll(Product product)
        {
        }

        public void SetAllocationModeToRequestedUseCountsOnly(Product product, IEnumerable<RequestedUseCountAllocation> allocations)
        {
        }

        public void Close()
        {
        }

        public void Abort()
        {
        }
    }
}
