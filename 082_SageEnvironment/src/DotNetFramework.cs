/*
 * Reads the .NET Framework 4.x "Release" registry value through the 32-bit registry view and maps
 * it to a Version. GetVersionInformation reads the Full subkey first and reads the Client subkey
 * only if that read throws. TranslateVersion turns the release number into a version.
 */
using System;

namespace Sage.Environment
{
  /// <summary>
  /// This class encapsulates various operations relevant to the .NET framework.
  /// </summary>
  public static class DotNetFramework
  {
    /// <summary>
    /// Uses the registry to determine the .NET version information for this machine.
    /// </summary>
    /// <param name="release">
    /// Returns the release value which is used to infer the version number.
    /// </param>
    /// <param name="source">
    /// Returns a NULL or “Client” or “Full”.
    /// </param>
    /// <returns>
    /// Returns a version number.
    /// </returns>
    public static Version GetVersionInformation(out int release, out string source)
    {
      // These defaults are what the caller gets when neither subkey yields a value, or when both
      // reads throw, since the outer catch swallows the error.
      release = 0;
      source  = string.Empty;

      Version version = new Version(0, 0, 0, 0);

      try
      {
        // If the Full key or its Release value is simply missing, no exception occurs, so the
        // Client branch is skipped and the defaults stand.
        try
        {
          using (Microsoft.Win32.RegistryKey localMachineKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32))
          {
            if (localMachineKey != null)
            {
              using (Microsoft.Win32.RegistryKey subKey = localMachineKey.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\"))
              {
                if (subKey != null)
                {
                  object value = subKey.GetValue("Release");
                  if (value != null)
                  {
                    // The cast throws when Release is not stored as an integer, which sends
                    // control to the Client fallback.
                    release = (int)value;
                    source  = "Full";
                    version = TranslateVersion(release);
                  }
                }
              }
            }
          }
        }
        catch
        {
          using (Microsoft.Win32.RegistryKey localMachineKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32))
          {
            if (localMachineKey != null)
            {
              using (Microsoft.Win32.RegistryKey subKey = localMachineKey.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Client\"))
              {
                if (subKey != null)
                {
                  object value = subKey.GetValue("Release");
                  if (value != null)
                  {
                    release = (int)value;
                    source  = "Client";
                    version = TranslateVersion(release);
                  }
                }
              }
            }
          }
        }
      }
      catch
      {
      }

      return version;
    }

    /// <summary>
    /// Known release keys are matched exactly; for example, 394271 gives 4.6.1.0.
    /// </summary>
    private static Version TranslateVersion(int releaseKey)
    {
      // Any key above 394806 is reported as 4.6.2, so 460798 also yields 4.6.2.0.
      if (releaseKey > 394806)
      {
        return new Version(4, 6, 2, 0);
      }

      if ((releaseKey == 394802) || (releaseKey == 394806))
      {
        return new Version(4, 6, 2, 0);
      }

      if ((releaseKey == 394254) || (releaseKey == 394271))
      {
        return new Version(4, 6, 1, 0);
      }

      if ((releaseKey == 393295) || (releaseKey == 393297))
      {
        return new Version(4, 6, 0, 0);
      }

      if (releaseKey == 379893)
      {
        return new Version(4, 5, 2, 0);
      }

      if ((releaseKey == 378758) || (releaseKey == 378675))
      {
        return new Version(4, 5, 1, 0);
      }

      if (releaseKey == 378389)
      {
        return new Version(4, 5, 0, 0);
      }

      // A key that is not listed and not above 394806, such as 379000, falls through to 0.0.0.0.
      return new Version(0, 0, 0, 0);
    }
  }
}
