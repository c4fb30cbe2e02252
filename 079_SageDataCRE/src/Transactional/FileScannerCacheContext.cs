using System;

namespace Sage.Data.CRE.Transactional
{
  /// <summary>
  /// CacheContext - but only for this (File Scanning) API.
  /// </summary>
  public class FileScannerCacheContext : IDisposable
  {
    /// <summary>
    /// Each cache turned on here is turned off once, in Dispose, which keeps the static counts
    /// balanced.
    /// </summary>
    public FileScannerCacheContext(bool bUseScannerCache, bool bUseDirectoryQueryResultsCache)
    {
      UseScannerCache = bUseScannerCache;
      UseDirectoryQueryResultsCache = bUseDirectoryQueryResultsCache;

      if (UseScannerCache)
      {
        FileScanner.UseScannerCache();
      }

      if (UseDirectoryQueryResultsCache)
      {
        FileScanner.IncrementUseDirectoryQueryResultsCacheCount();
      }
    }

    public void Dispose()
    {
      // The guard keeps a second Dispose from decrementing the shared counts twice.
      if (!IsDisposed)
      {
        IsDisposed = true;

        if (UseScannerCache)
        {
          FileScanner.ClearScannerCache();
        }

        if (UseDirectoryQueryResultsCache)
        {
          FileScanner.DecrementUseDirectoryQueryResultsCacheCount();
        }
      }
    }

    private bool UseScannerCache { get; set; }
    private bool UseDirectoryQueryResultsCache { get; set; }
    private bool IsDisposed { get; set; }

    #region Static props
    /// <summary>
    /// Tells whether caching in the FileScanner itself is turned on.  We just ask the scanner itself to respect
    /// :) to open our API design.
    /// </summary>
    public static bool FileScanner_UseStaticCache { get { return FileScanner.UseStaticCache; } }


    /// <summary>
    /// Tells whether caching in the FileScanner for Directory Query results is turned on (such that while not count 0, the API will use this cache).  We just ask the scanner itself to respect
    /// :) to open our API design.
    /// </summary>
    public static bool FileScanner_UseDirectoryQueryResultsCache { get { return FileScanner.UseDirectoryQueryResultsCache; } }
    #endregion static props
  }
}
