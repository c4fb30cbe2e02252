/*
 * Declares a string-keyed cache contract for storing, reading, checking and removing entries, plus
 * methods that take a Func producer and, in some overloads, a TimeSpan lifetime.
 */
using System;

namespace MelsaLor.CacheProvider
{
    public interface ICacheProvider
    {
        void Add<T>(string key, T value);
        void AddWithSlidingLifetime(string key, object value, TimeSpan expiration);
        void AddWithExactLifetime(string key, object value, TimeSpan expiration);
        void Remove(string key);
        T Get<T>(string key);
        T Ensure<T>(string key, Func<T> executor);
        T EnsureWithSlidingLifetime<T>(string key, TimeSpan expiration, Func<T> executor);
        T UpdateWithSlidingLifetime<T>(string key, TimeSpan expiration, Func<T> executor);
        T EnsureWithExactLifetime<T>(string key, TimeSpan expiration, Func<T> executor);
        bool Contains(string key);
        /// <summary>
        /// Takes a pattern string rather than a single key, so one call can target several entries;
        /// the matching syntax is up to each implementation.
        /// </summary>
        void RemoveKeyWithPattern(string pattern);
    }
}
