using System.Security.Principal;

namespace Sage.Environment
{
  /// <summary>
  /// The account this process runs as.
  /// </summary>
  public static class User
  {
    /// <summary>
    /// The account name in "DOMAIN\user" form.
    /// </summary>
    public static string Name()
    {
      return WindowsIdentity.GetCurrent().Name;
    }
  }
}
