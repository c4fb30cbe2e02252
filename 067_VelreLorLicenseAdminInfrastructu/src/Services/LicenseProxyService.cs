/*
 * Wraps a license service proxy for one fixed product code and version, found through a service
 * catalog on localhost. The proxy is created lazily on the first call: the catalog returns the
 * net.tcp address of the license service, and that address also feeds ServerName. If the catalog
 * cannot be reached, the hosting Windows service is started and creation is tried once more.
 * Public calls forward to the proxy, passing the product where the proxy method takes one, and
 * Dispose closes or aborts the proxy only if it was ever created.
 */
using PelraRo.HostingFramework.Proxy;
using PelraRo.HostingFramework.Proxy.Advanced;
using PelraRo.Licensing.Interfaces;
using PelraRo.Licensing.Proxy;
using VelreLor.LicenseAdmin.Core.Interfaces;
using Sage.ServiceModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceProcess;
using System.Threading;

namespace VelreLor.LicenseAdmin.Infrastructure.Services
{
  public class LicenseProxyService : ILicenseProxyService, IDisposable
  {
    bool _disposed;
    const int PORT = 48800;

    readonly Product _product;
    Lazy<LicenseServiceProxy> _proxy;
    Uri _serviceUri;

    public LicenseProxyService()
    {
      _product = new Product("STO", new Version("1.0"));
      _proxy = new Lazy<LicenseServiceProxy>(() => CreateLicenseServiceProxy(false));
    }

    public string ServerName
    {
      // Returns an empty string until some proxy call has forced creation, because _serviceUri is
      // set only inside CreateLicenseServiceProxy.
      get { return _serviceUri?.Host ?? string.Empty; }
    }

    public IEnumerable<LicenseInfo> GetInstalledLicenseInfo()
    {
      return Proxy.GetInstalledLicenseInfo(_product);
    }

    public ServerStatusInfo GetServerStatusInfo()
    {
      return Proxy.GetServerStatusInfo(_product);
    }

    public RegistrationInfo GetRegistrationInfo()
    {
      return Proxy.GetRegistrationInfo();
    }

    public void UpdateRegistrationInfo(RegistrationInfo registrationInfo)
    {
      Proxy.UpdateRegistrationInfo(registrationInfo);
    }

    public UpdateEntitlementsResult UpdateEntitlements()
    {
      return Proxy.UpdateEntitlements(_product);
    }

    public DeauthorizeLicenseServerResult DeauthorizeLicenseServer()
    {
      return Proxy.DeauthorizeLicenseServer(_product);
    }

    public void SetAllocationModeToAll()
    {
      Proxy.SetAllocationModeToAll(_product);
    }

    public void SetAllocationModeAcquireRequested(IDictionary<License, int> requests)
    {
      // Each dictionary entry becomes one allocation, so {A: 30} yields a single allocation of 30
      // for license A; the sequence is handed over unevaluated.
      var allocationRequests = requests.Select(request => new RequestedUseCountAllocation(request.Key, request.Value));

      Proxy.SetAllocationModeToRequestedUseCountsOnly(_product, allocationRequests);
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
      if (_disposed)
      {
        return;
      }

      // Checking IsValueCreated avoids opening a connection just to close it.
      if (disposing && _proxy.IsValueCreated)
      {
        try
        {
          Proxy.Close();
          _proxy = null;
        }
        catch
        {
        }
        finally
        {
          // _proxy is still set here only when Close threw, so the connection is aborted instead.
          if (_proxy != null)
          {
            Proxy.Abort();
            _proxy = null;
          }
        }
      }

      _disposed = true;
    }

    private LicenseServiceProxy Proxy
    {
      get { return _proxy.Value; }
    }

    private LicenseServiceProxy CreateLicenseServiceProxy(bool isRetry)
    {
      try
      {
        // The catalog proxy is disposed right after the lookup, and only the resolved URI is kept.
        using (var catalog = CatalogedServiceProxyFactory<CatalogServiceProxy, CatalogServiceProxyFactoryParams>.CreateFromCatalog("localhost", PORT))
        {
          _serviceUri = catalog.GetServiceUri("LicenseService", "net.tcp");
        }

        return LicenseServiceProxyFactory.Create(_serviceUri);
      }
      catch (CommunicationFailureException)
      {
        // isRetry limits this to one restart and one extra attempt; a second failure, or a failed
        // start, rethrows the exception.
        if (!isRetry && TryRestartHostingService())
        {
          return CreateLicenseServiceProxy(true);
        }

        throw;
      }
    }

    private bool TryRestartHostingService()
    {
      var serviceController = new ServiceController("VelreLor.HostingFramework.Service.1.0");

      try
      {
        serviceController.Start();
      }
      catch (InvalidOperationException)
      {
        // A failed start gives false, so the caller rethrows without retrying.
        return false;
      }

      // Waits a fixed 7500 ms without checking the service status before the caller tries again.
      Thread.Sleep(7500);

      return true;
    }
  }
}
