/*
 * Wraps the ASP.NET cache as a static key/value store. Every method goes through CurrentCache,
 * which uses the request's cache inside an HTTP request and HttpRuntime.Cache otherwise; both are
 * the same application-wide store. Keys must be non-null. Values are inserted with no expiration
 * or dependency, but the cache can still evict them, so an item that IsCached reports can be gone
 * by the next GetCacheCopy.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Web.Caching;

namespace Sage.MINOVIO.WebServices.Framework
{
    public class CachingService
    {

        private static HttpRuntime httpRuntime;
        private static Cache CurrentCache
        {
            get
            {
                if (null == HttpContext.Current || null == HttpContext.Current.Cache)
                {
                    if (null == httpRuntime)
                    {
                        httpRuntime = new HttpRuntime();
                    }
                    return HttpRuntime.Cache;
                }
                else
                {
                    return HttpContext.Current.Cache;
                }
            }
        }


        public static bool IsCached(string key)
        {
            if (null == key)
            {
                throw new ArgumentNullException("key");
            }

            if (null == CurrentCache[key])
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public static object GetCacheCopy(string key)
        {
            if (null == key)
            {
                throw new ArgumentNullException("key");
            }

            return CurrentCache[key];
        }

        /// <summary>
        /// Any old entry is removed before inserting. Cache.Insert throws on a null item, and by
        /// then the old entry is already gone.
        /// </summary>
        public static void SetCacheCopy(string key, object item)
        {
            if (null == key)
            {
                throw new ArgumentNullException("key");
            }

            ClearCachedCopy(key);

            CurrentCache.Insert(key, item);
        }

        public static void ClearCachedCopy(string key)
        {
            if (null == key)
            {
                throw new ArgumentNullException("key");
            }
            CurrentCache.Remove(key);
        }
    }
}
