using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Management;

namespace Sage.Environment
{
  /// <summary>
  /// This class encapsulates various file-share related operations.
  /// </summary>
  public static class FileShare
  {
    /// <summary>
    /// Gets a dictionary of all shares on this local machine.
    /// </summary>
    /// <returns>
    /// The key is "\\{this machine name}\{file share}" and the value is the local drive path.
    /// </returns>
    public static Dictionary<string, string> GetAllShares()
    {
      // The share list is built once per process and cached. A later call never sees shares added
      // after the first successful load.
      using (new Diagnostics.ScopeLogger("Trace"))
      {
        try
        {
          lock (getAllSharesCache)
          {
            // An empty cache is queried again, so a machine with no qualifying shares runs WMI on
            // every call.
            if (getAllSharesCache.Count <= 0)
            {
              using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * from Win32_Share"))
              {
                if (searcher != null)
                {
                  // This class object is only checked for null and is not otherwise used in the
                  // loop.
                  using (ManagementClass processClass = new ManagementClass("Win32_Share"))
                  {
                    if (processClass != null)
                    {
                      foreach (ManagementObject share in searcher.Get())
                      {
                        object typeObject = share["Type"];
                        if (typeObject != null)
                        {
                          string type = typeObject.ToString();
                          // Only disk-drive shares are kept, as type 0 and the administrative disk
                          // type 2147483648. Printer, IPC and other types are skipped.
                          if ((type == "0") || (type == "2147483648"))
                          {
                            object path = share["Path"];
                            object name = share["Name"];

                            if ((path != null) && (name != null))
                            {
                              // The path is upper-cased and any trailing backslash is trimmed, so
                              // "C:\DATA\" is stored as "C:\DATA".
                              string pathString = path.ToString().ToUpperInvariant();
                              pathString = pathString.TrimEnd('\\');

                              // Add throws on a duplicate key. The exception is then logged and
                              // the partly filled cache is returned.
                              getAllSharesCache.Add(
                                string.Format(
                                  CultureInfo.InvariantCulture,
                                  @"\\{0}\{1}",
                                  System.Environment.MachineName,
                                  name.ToString()
                                ).ToUpperInvariant(),
                                pathString
                              );
                            }
                          }
                        }
                      }
                    }
                  }
                }
              }
            }

            // The shared dictionary itself is returned, so callers iterate it outside the lock.
            return getAllSharesCache;
          }
        }
        catch (Exception exception)
        {
          Diagnostics.Log.Exception(exception);
        }

        Diagnostics.Log.Warning(@"Failed to determine the file shares using WMI query ""SELECT * FROM Win32_Share"".");

        return getAllSharesCache;
      }
    }

    /// <summary>
    /// This function converts a path (which may be a UNC local machine path) into an absolute drive path.
    /// </summary>
    /// <param name="fileShare">
    /// For example, "\\Machine\SalesLogix".
    /// </param>
    /// <param name="useCache">
    /// If true, then uses the cached file share lookups.
    /// </param>
    /// <returns>
    /// The absolute path.
    /// </returns>
    /// <exception cref="ArgumentNullException">
    /// The fileShare parameter is null.
    /// </exception>
    /// <remarks>
    /// Is only concerned with regular file shares on the local machine. Does not support net use or SUBST.
    /// </remarks>
    public static string ConvertLocalFileSharePathToAbsolutePath(string fileShare, bool useCache = true)
    {
      // An empty string is also rejected with ArgumentNullException.
      if (string.IsNullOrEmpty(fileShare))
      {
        throw new ArgumentNullException(nameof(fileShare));
      }

      // Keys and share names are upper-case, so the path is upper-cased before lookup and the
      // result is upper-case too.
      fileShare = fileShare.ToUpperInvariant();

      lock (convertLocalFileSharePathToAbsolutePathCache)
      {
        string convert = fileShare;

        // When useCache is false the lookup still runs but its result is ignored and the path is
        // recomputed.
        if (!convertLocalFileSharePathToAbsolutePathCache.TryGetValue(fileShare, out convert) || !useCache)
        {
          Dictionary<string, string> allShares = GetAllShares();

          foreach (KeyValuePair<string, string> pair in allShares)
          {
            // The share must match a whole path segment, so "\\M\SHARE" does not match
            // "\\M\SHARE2\X". The first match in dictionary order wins.
            if (fileShare.StartsWith(pair.Key, StringComparison.OrdinalIgnoreCase) &&
                ((fileShare.Length == pair.Key.Length) || (fileShare[pair.Key.Length] == '\\')))
            {
              // Replace substitutes every occurrence of the share prefix, not only the leading
              // one.
              convert = fileShare.Replace(pair.Key, pair.Value);

              break;
            }
          }

          // When no share matches, TryGetValue has left convert null, so the input path is
          // returned unchanged.
          if (string.IsNullOrEmpty(convert))
          {
            convert = fileShare;
          }

          if (useCache)
          {
            // Add throws if the key is already cached, which happens when useCache is true but the
            // key was present only after a previous useCache=false pass. In practice that path is
            // reached only on a cache miss.
            convertLocalFileSharePathToAbsolutePathCache.Add(fileShare, convert);
          }
        }

        return convert;
      }
    }

    private static Dictionary<string, string>    getAllSharesCache                           = new Dictionary<string, string>();
    private static SortedDictionary<string, string> convertLocalFileSharePathToAbsolutePathCache = new SortedDictionary<string, string>();
  }
}
