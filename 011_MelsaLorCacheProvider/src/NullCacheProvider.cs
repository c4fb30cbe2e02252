/*
 * Implements the cache contract as a no-op: nothing is stored, so lookups report absence or return
 * the type's default, and every Ensure or Update call runs its producer each time. Every method is
 * virtual, so a subclass can override individual operations.
 */
using System;

namespace MelsaLor.CacheProvider
{
    public class NullCacheProvider : ICacheProvider
    {
        public NullCacheProvider()
        {
        }

        public virtual void Add<T>(string key, T value)
        {
        }

        public virtual void AddWithExactLifetime(string key, object value, TimeSpan expiration)
        {
        }

        public virtual void AddWithSlidingLifetime(string key, object value, TimeSpan expiration)
        {
        }

        public virtual bool Contains(string key)
        {
            return false;
        }

        public virtual T Ensure<T>(string key, Func<T> executor)
        {
            // Nothing is cached, so the producer runs on every call and its result is returned
            // directly; any exception it throws reaches the caller.
            return executor();
        }

        public virtual T EnsureWithExactLifetime<T>(string key, TimeSpan expiration, Func<T> executor)
        {
            return executor();
        }

        public virtual T EnsureWithSlidingLifetime<T>(string key, TimeSpan expiration, Func<T> executor)
        {
            return executor();
        }

        public virtual T Get<T>(string key)
        {
            // Yields null for reference types and zero-like values for value types, so a caller
            // reading an int key gets 0.
            return default(T);
        }

        public virtual void Remove(string key)
        {
        }

        public virtual void RemoveKeyWithPattern(string pattern)
        {
        }

        public virtual T UpdateWithSlidingLifetime<T>(string key, TimeSpan expiration, Func<T> executor)
        {
            return executor();
        }
    }
}
