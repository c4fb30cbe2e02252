// Stand-in for the hosting framework's catalog client (PelraRo.HostingFramework.Proxy.CatalogServiceProxy).
using System;

namespace PelraRo.HostingFramework.Proxy
{
    /// <summary>
    /// The catalog of the services hosted on one machine: a service's address is
    /// scheme://host:port/ServiceName on the catalog's host and port.
    /// </summary>
    public class CatalogServiceProxy : IDisposable
    {
        public string Host { get; internal set; }

        public int Port { get; internal set; }

        public Uri GetServiceUri(string serviceName, string scheme)
        {
            return new UriBuilder(scheme, Host, Port, serviceName).Uri;
        }

        public void Dispose()
        {
        }
    }
}
