// Stand-in for PelraRo.HostingFramework.Proxy.Advanced.CatalogedServiceProxyFactory of the hosting framework's client library.
using PelraRo.HostingFramework.Proxy;

namespace PelraRo.HostingFramework.Proxy.Advanced
{
    public static class CatalogedServiceProxyFactory<TProxy, TParams>
        where TProxy : CatalogServiceProxy, new()
        where TParams : CatalogServiceProxyFactoryParams
    {
        public static TProxy CreateFromCatalog(string host, int port)
        {
            return new TProxy { Host = host, Port = port };
        }
    }
}
