/*
 * Hands out one lock object per string key, creating it on first request and returning the same
 * object after that.
 */
using System.Collections.Concurrent;

namespace MelsaLor.CacheProvider.Memcache
{
    public class CacheLocker
    {
        private readonly ConcurrentDictionary<string, object> _lockers;
        public CacheLocker()
        {
            _lockers = new ConcurrentDictionary<string, object>();
        }

        public object Get(string key)
        {
            if (!_lockers.ContainsKey(key))
            {
                // If two threads race here, TryAdd keeps only one object, and the indexer below
                // returns that object to both.
                _lockers.TryAdd(key, new object());
            }
            return _lockers[key];
        }
    }
}
