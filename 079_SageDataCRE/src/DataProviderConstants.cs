/*
 * Re-exposes the DEFAULT_VALUES, NOTES and LINKS strings of ProviderConstants as read-only static
 * properties.
 */
namespace Sage.Data.CRE
{
  public static class DataProviderConstants
  {
    #region Properties
    public static string DEFAULT_VALUES
    {
      get { return ProviderConstants.DEFAULT_VALUES; }
    }
    public static string NOTES
    {
      get { return ProviderConstants.NOTES; }
    }
    public static string LINKS
    {
      get { return ProviderConstants.LINKS; }
    }
    #endregion
  }
}
