/*
 * Implements ICacheProvider, exported through MEF, on the process-wide MemoryCache.Default, with
 * plain, absolute-expiry and sliding-expiry inserts and get-or-create helpers. The Ensure methods
 * go through EnsureKeyValue. It checks the cache, takes a per-key lock from a static CacheLocker,
 * and checks again before running the executor, so concurrent callers for one key wait rather than
 * each computing the value. Get passes found values through Clone from MelsaLor.Utility. Dispose
 * only sets a flag.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Runtime.Caching;
using MelsaLor.Utility;

namespace MelsaLor.CacheProvider.Memcache
{
    [Export(typeof(ICacheProvider))]
    public class MemCacheProvider : ICacheProvider, IDisposable
    {
        /// <summary>
        /// Static so every provider instance locks on the same per-key objects, matching the shared
        /// MemoryCache.Default.
        /// </summary>
        private static readonly CacheLocker CacheLocker = new CacheLocker();

        #region Private Fields
        private bool _disposed;
        private readonly ObjectCache _cache = MemoryCache.Default;
        
        #endregion

        public void Add<T>(string key, T value)
        {
            // NotRemovable with no expiry keeps the entry from eviction until Remove is called.
            var policy = new CacheItemPolicy {Priority = CacheItemPriority.NotRemovable};
            // ObjectCache.Add leaves an existing entry in place and returns false, which is
            // ignored.
            _cache.Add(key, value, policy);
        }

        public void AddWithExactLifetime(string key, object value, TimeSpan expiration)
        {
            // Fixed end time: a 10-minute expiration added at 12:00 ends the entry at 12:10
            // however often it is read.
            var policy = new CacheItemPolicy
            {
                AbsoluteExpiration = DateTimeOffset.Now.Add(expiration)
            };

            _cache.Add(key, value, policy);
        }

        public void AddWithSlidingLifetime(string key, object value, TimeSpan expiration)
        {
            // Each access restarts the timer, so the entry expires only after going unread for the
            // whole span.
            var policy = new CacheItemPolicy
            {
                SlidingExpiration = expiration
            };

            _cache.Add(key, value, policy);
        }

        public bool Contains(string key)
        {
            return _cache.Contains(key);
        }

        public T Get<T>(string key)
        {
            var item = _cache.Get(key);

            // A missing key yields default(T). A stored value of another type makes the cast throw
            // InvalidCastException.
            return item != null ? ((T)item).Clone() : default(T);
        }

        public T Ensure<T>(string key, Func<T> executor)
        {
            return EnsureKeyValue(executor, key, TimeSpan.Zero, (k, value, t) => Add(k, value));
        }

        public T EnsureWithSlidingLifetime<T>(string key, TimeSpan expiration, Func<T> executor)
        {
            return EnsureKeyValue(executor, key, expiration, (k, v, t) => AddWithSlidingLifetime(k, v, t));
        }

        public T UpdateWithSlidingLifetime<T>(string key, TimeSpan expiration, Func<T> executor)
        {
            var policy = new CacheItemPolicy
            {
                SlidingExpiration = expiration
            };
            // The executor runs outside the lock on every call, and Set replaces any existing
            // entry, so this always refreshes it. A null result is returned but not stored.
            var value = executor();

            lock (CacheLocker.Get(key))
            {
                if (value != null)
                {
                    _cache.Set(key, value, policy);
                }
            }

            return value;
        }

        public T EnsureWithExactLifetime<T>(string key, TimeSpan expiration, Func<T> executor)
        {
            return EnsureKeyValue(executor, key, expiration, (k, v, t) => AddWithExactLifetime(k, v, t));
        }

        public void Remove(string key)
        {
            _cache.Remove(key);
        }

        public void RemoveKeyWithPattern(string pattern)
        {
            // Matches by substring, not wildcard: pattern "user" removes both "user:1" and
            // "admin-user".
            var keysToRemove = _cache.Where(x => x.Key.Contains(pattern));
            foreach(var i in keysToRemove)
            {
                _cache.Remove(i.Key);
            }
        }

        /// <summary>
        /// Ensures that a value is cached under the given key.  If the value is already cached, return it.  Otherwise, execute the given expression
        /// and store the value under the given key.
        /// </summary>
        /// <typeparam name="T">The return type of the executor</typeparam>
        /// <param name="executor">An expression that returns a value.</param>
        /// <param name="key">The key to store/retrieve the value under</param>
        /// <param name="expiration">The lifetime handed to the cache operation</param>
        /// <param name="cacheOperation">An expression which defines how to cache the value</param>
        private T EnsureKeyValue<T>(Func<T> executor, string key, TimeSpan expiration, Action<string, T, TimeSpan> cacheOperation)
        {
            var value = default(T);
            value = Get<T>(key);

            // A cached value equal to default(T), such as 0 for int, counts as missing, so the
            // executor runs again.
            if (!Equals(value, default(T)))
            {
                return value;
            }

            // The second check under the lock lets a thread that waited here return the value the
            // first thread cached.
            lock (CacheLocker.Get(key))
            {
                value = Get<T>(key);
                if (!Equals(value, default(T)))
                {
                    return value;
                }

                value = executor();
                // Null results are not cached, so the next Ensure call runs the executor again.
                if (value != null)
                {
                    cacheOperation(key, value, expiration);
                }                
            }

            return value;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Later calls return at once. No resources are released on either path.
            if (_disposed)
                return;

            _disposed = true;
        }

        ~MemCacheProvider()
        {
            Dispose(false);
        }
    }
}
