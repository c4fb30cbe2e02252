// Stand-in for PelraRo.HostingFramework.Proxy.CatalogServiceProxyFactoryParams of the hosting framework's client library.
namespace PelraRo.HostingFramework.Proxy
{
    public class CatalogServiceProxyFactoryParams
    {
    }
}
