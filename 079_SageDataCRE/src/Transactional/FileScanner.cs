using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;

namespace Sage.Data.CRE.Transactional
{
    /// <summary>
    /// Collects path-and-pattern specifications and returns every matching file. Results can come
    /// from an instance cache, a static cache, or a shared DirectoryQuerier.
    /// </summary>
    internal sealed class FileScanner
    {
        struct FileSpec
        {
            public string Path;
            public string Spec;
            public object[] Tag;

            public FileSpec(string path, string spec, object[] tag)
            {
                Path = path;
                Spec = spec;
                Tag = tag;
            }

            public override string ToString()
            {
                return string.Format("'{0}' [Spec='{1}']", Path, Spec);
            }
        }

        #region Constructors and Factories
        public FileScanner()
        {
            _fileSpecs = new List<FileSpec>();
        }

        public FileScanner(bool bCacheScanResults)
            : this()
        {
            _useInstanceCache = bCacheScanResults;
        }
        #endregion respective factories

        #region UseScannerCache
        /// <summary>
        /// Turns on static file caching for all scanner instances.
        /// </summary>
        public static void UseScannerCache() { _useStaticCache++; }

        /// <summary>
        /// Turns off the static file cache and clears the cache.
        /// </summary>
        public static void ClearScannerCache()
        {
            // The count and the Hashtable are changed without a lock. The cache is cleared only
            // when the last user releases it.
            _useStaticCache--;
            if (_useStaticCache == 0)
            {
                _fileInfoCache.Clear();
            }
        }

        public static bool UseStaticCache { get { return _useStaticCache > 0; } }
        #endregion

        #region UseDirectoryQueryResultsCache
        private static DirectoryQuerier DirectoryQuerier { get; set; }

        public static void IncrementUseDirectoryQueryResultsCacheCount()
        {
            lock (_lock)
            {
                {
                    // The first user creates the shared querier and the last one releases it
                    // (below). Its cached listings live only while the count is above zero.
                    if (System.Threading.Interlocked.Increment(ref _nUseDirectoryQueryResultsCacheCount) == 1)
                    {
                        DirectoryQuerier = new DirectoryQuerier();
                    }
                }
            }
        }

        public static void DecrementUseDirectoryQueryResultsCacheCount()
        {
            lock (_lock)
            {
                {
                    if (System.Threading.Interlocked.Decrement(ref _nUseDirectoryQueryResultsCacheCount) == 0)
                    {
                        DirectoryQuerier = null;
                    }
                }
            }
        }

        public static bool UseDirectoryQueryResultsCache { get { return _nUseDirectoryQueryResultsCacheCount > 0; } }
        #endregion
        private static readonly object _lock = new object(); // Since this is a class with static shared mutables (like the count and querier above) we must protect them acros mulitple thread instances of this class.

        public IFileScannerFilter Filter
        {
            get { return _filter; }
            set { _filter = value; }
        }

        public void AddSpecification(string path, string spec)
        {
            AddSpecification(path, spec, null);
        }

        public void AddSpecification(string path, string spec, object[] tag)
        {
            // Specifications with a null or empty path are silently ignored.
            if (!string.IsNullOrEmpty(path))
            {
                _fileSpecs.Add(new FileSpec(path, spec, tag));
            }
        }

        internal FileScanInfo[] Scan()
        {
            if (_useInstanceCache && _instanceCache != null)
            {
                // Returns a copy of the first scan's results; later scans on this instance never
                // touch the disk.
                return _instanceCache.ToArray();
            }

            // When no shared querier exists, a new one is made for each scan, so its cache lasts
            // only for this call.
            DirectoryQuerier d = DirectoryQuerier == null ? new DirectoryQuerier() : DirectoryQuerier;
            List<FileScanInfo> ret = new List<FileScanInfo>();

            #region For each file-spec info we have collected ...
            foreach (FileSpec info in _fileSpecs)
            {
                try
                {
                    #region Cache entry
                    // The key is upper-cased so that case differences in path or pattern share one
                    // entry.
                    var strCacheKeyProposal = string.Format(@"{0}|{1}", info.Path, info.Spec).ToUpper();  // standardize the cache per directory, filespec pattern.
                    string[] strFilenames = null;
                    #endregion

                    if (_useStaticCache > 0 && _fileInfoCache.Contains(strCacheKeyProposal))
                    {
                        strFilenames = (string[])_fileInfoCache[strCacheKeyProposal];
                    }
                    else
                    {
                        if (UseDirectoryQueryResultsCache)
                        {
                            strFilenames = d.GetFilenames(info.Path, info.Spec);
                        }
                        else
                        {
                            strFilenames = Directory.GetFiles(info.Path, info.Spec);
                        }

                        // Save the cache results.

                        if (_useStaticCache > 0)
                        {
                            // Another thread may have stored the same key since the Contains check;
                            // the entry is simply overwritten with an equivalent result.
                            lock (_lock)
                            {
                                _fileInfoCache[strCacheKeyProposal] = strFilenames;
                            }
                        }
                    }


                    #region For each full filename we found given the current file spec ...

                    foreach (string file in strFilenames)
                    {
                        string spec_ext = Path.GetExtension(info.Spec);
                        // A 4-character extension such as ".DBS" or ".*" limits the results to
                        // files with a 4-character extension. This is probably meant to filter out
                        // extra matches that Directory.GetFiles can return for a 3-letter
                        // extension pattern.
                        bool spec_any_ext = spec_ext != null && spec_ext.Length == 4;
                        if (spec_any_ext && Path.GetExtension(file).Length != 4)
                            continue; // this file doesn't have the extension we are scanning for.

                        bool bUseThisFullFilePath = true;
                        if (_filter != null)
                        {
                            try
                            {
                                // let's give our filter a chance to not return this file as an
                                // acceptable answer.
                                bUseThisFullFilePath = _filter.UseThisFile(file);
                            }
                            catch (Exception)
                            {
                                // A filter that throws rejects only that file; the scan goes on.
                                bUseThisFullFilePath = false;
                            }
                        }

                        if (bUseThisFullFilePath)
                        {
                            ret.Add(new FileScanInfo(file, info.Tag));
                        }
                    }
                    #endregion

                    // exception from the Directory.GetFiles() will skip the for.

                    #region Exception Handling
                }
                catch (System.IO.IOException) { }
                catch (System.Security.SecurityException) { }
                #endregion
            }
            #endregion

            if (_useInstanceCache)
            {
                _instanceCache = ret;
            }

            return ret.ToArray();
        }

        private List<FileSpec> _fileSpecs;
        private IFileScannerFilter _filter;

        #region Internal and Member Caches
        /// <summary>
        /// Static cache -- this only gets cleared when everyone is ready to clear it.
        /// Keyed by full path + file spec.
        /// </summary>
        /// <remarks>
        /// Example caches: C:\SageSDK\80A\MAS90\Home\Sample Company_A\Data\*.DIC and C:\SageSDK\50A\MAS90\HOME\Sample Company_A\Master\*.QRY
        /// </remarks>
        static Hashtable _fileInfoCache = new Hashtable();
        static int _useStaticCache = 0;
        static int _nUseDirectoryQueryResultsCacheCount = 0;

        /// <summary>
        /// Instance cache -- this only gets cleared when the scanner instance goes out of scope or gets GC'd.
        /// </summary>
        private List<FileScanInfo> _instanceCache;
        private readonly bool _useInstanceCache;
        #endregion static and instance caches
    }
}
