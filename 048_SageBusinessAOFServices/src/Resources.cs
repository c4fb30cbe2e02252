/*
 * Supplies the AOF services' localized messages. One ResourceManager is created once, and each
 * property looks up its message by name in the current UI culture on every read, so a culture
 * change shows up on the next access.
 */
using System.Globalization;
using System.Resources;

namespace Sage.Business.AOF.Services
{
  /// <summary>
  /// The messages of the AOF services (Resources.resx).
  /// </summary>
  internal static class Resources
  {
    private static readonly ResourceManager _resourceManager =
      new ResourceManager("Sage.Business.AOF.Services.Resources", typeof(Resources).Assembly);

    internal static string errMsgConnectionNotSet
    {
      get { return _resourceManager.GetString("errMsgConnectionNotSet", CultureInfo.CurrentUICulture); }
    }

    internal static string errMsgInvalidTableCount
    {
      get { return _resourceManager.GetString("errMsgInvalidTableCount", CultureInfo.CurrentUICulture); }
    }
  }
}
