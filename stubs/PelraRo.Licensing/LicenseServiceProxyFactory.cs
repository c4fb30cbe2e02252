// Stand-in for PelraRo.Licensing.Proxy.LicenseServiceProxyFactory of the licensing client library.
using System;

namespace PelraRo.Licensing.Proxy
{
    public static class LicenseServiceProxyFactory
    {
        public static LicenseServiceProxy Create(Uri serviceUri)
        {
            return new LicenseServiceProxy(serviceUri ?? throw new ArgumentNullException(nameof(serviceUri)));
        }
    }
}
