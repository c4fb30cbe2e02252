using System.IO;

namespace Sage.Environment
{
  /// <summary>
  /// Locations of the IxvafenCRE product on this machine.
  /// </summary>
  public static class IxvafenCRE
  {
    /// <summary>
    /// The product's data folder shared by all users: "{CommonApplicationData}\IxvafenCRE".
    /// </summary>
    public static string ApplicationDataDirectory
    {
      get { return Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "IxvafenCRE"); }
    }
  }
}
