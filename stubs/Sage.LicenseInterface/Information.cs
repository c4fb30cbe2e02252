// Stand-in for Sage.LicenseInterface.Information, the licence library's registration details: no licence is installed here, so there is no registered customer.
namespace Sage.LicenseInterface
{
  /// <summary>
  /// With no licence installed, the registered customer name, client number and product line are all empty.
  /// </summary>
  public static class Information
  {
    public static string CustomerName()
    {
      return string.Empty;
    }

    public static string CustomerId()
    {
      return string.Empty;
    }

    public static string ProductLine()
    {
      return string.Empty;
    }
  }
}
