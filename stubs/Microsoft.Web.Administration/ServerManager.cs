// Stand-in for Microsoft.Web.Administration.ServerManager, the IIS configuration API: there is no IIS here, so it finds no sites or application pools.
using System;

namespace Microsoft.Web.Administration
{
    public sealed class ServerManager : IDisposable
    {
        public NamedCollection<Site> Sites { get; } = new NamedCollection<Site>(site => site.Name);

        public NamedCollection<ApplicationPool> ApplicationPools { get; } = new NamedCollection<ApplicationPool>(pool => pool.Name);

        public void Dispose()
        {
        }
    }
}
