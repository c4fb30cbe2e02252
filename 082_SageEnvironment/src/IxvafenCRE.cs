using System.IO;

namespace Sage.Environment
{
  /// <summary>
  /// Locations of the IxvafenCRE product on this machine.
  /// </summary>
  public static class IxvafenCRE
  {
    /// <summary>
    /// The product's data folder shared by all users: the <c>IxvafenCRE.ApplicationDataDirectory</c> setting
    /// (appSettings, else the environment variable of that name), by default "{CommonApplicationData}\IxvafenCRE".
    /// </summary>
    public static string ApplicationDataDirectory
    {
      get
      {
        return Sage.Configuration.PathRegistrar.Setting("IxvafenCRE.ApplicationDataDirectory")
          ?? Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "IxvafenCRE");
      }
    }
  }
}
