/*
 * Wraps a thread-safe ConcurrentDictionary as a keyed in-memory cache. Each operation is a single
 * dictionary call, with no extra locking on top. A missing key never throws: Add, Remove and both
 * Update overloads return false, and Get returns the type's default.
 */
using System;
using System.Collections.Concurrent;

namespace MelsaLor.Framework.Models.ReportCaching
{
    public class CacheOperation<TKey, TValue> : ICacheOperation<TKey, TValue>
    {
        private readonly ConcurrentDictionary<TKey, TValue> _cacheDictionary = new ConcurrentDictionary<TKey, TValue>();

        public bool Add(TKey tKey, TValue tValue)
        {
            return _cacheDictionary.TryAdd(tKey, tValue);
        }

        public bool Remove(TKey tKey)
        {
            return _cacheDictionary.TryRemove(tKey, out _);
        }

        /// <summary>
        /// Runs the action on the stored value and never replaces the entry. Only changes made to a
        /// reference-type value are kept, since a value type reaches the action as a copy.
        /// </summary>
        public bool Update(TKey tKey, Action<TValue> action)
        {
            if (_cacheDictionary.TryGetValue(tKey, out TValue existed))
            {
                action.Invoke(existed);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Compare-and-swap: the entry is replaced only if its current value equals oldValue, so a
        /// concurrent change makes this return false.
        /// </summary>
        public bool Update(TKey tKey, TValue newValue, TValue oldValue)
        {
            return _cacheDictionary.TryUpdate(tKey, newValue, oldValue);
        }

        public bool IsExist(TKey tKey)
        {
            return _cacheDictionary.ContainsKey(tKey);
        }

        public TValue Get(TKey tKey)
        {
            // A stored default value and a missing key look the same to callers.
            return _cacheDictionary.TryGetValue(tKey, out TValue result)
                ? result
                : default(TValue);
        }

        /// <summary>
        /// The predicate runs first, and when it returns false the cache is not read at all.
        /// </summary>
        public TValue Get(TKey tKey, Func<bool> func)
        {
            return func.Invoke()
                ? Get(tKey)
                : default(TValue);
        }
    }
}
