/*
 * Static pass-throughs that return the customer name, customer id and product line straight from
 * Sage.LicenseInterface.Information, with no added logic.
 */
using Sage.LicenseInterface;

namespace Sage.ApplicationTelemetry
{
  public static class Information
  {
    public static string CustomerName()
    {
      return LicenseInterface.Information.CustomerName();
    }

    public static string CustomerId()
    {
      return LicenseInterface.Information.CustomerId();
    }

    public static string ProductLine()
    {
      return LicenseInterface.Information.ProductLine();
    }
  }
}
