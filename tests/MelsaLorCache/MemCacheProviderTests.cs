/*
 * Checks the memcache-backed provider through its interface: add, get, contains and remove, and an
 * ensure call that runs its factory only while the key is absent. Each key gets a fresh GUID so
 * tests do not see each other's entries.
 */
using System;
using System.Collections.Generic;
using MelsaLor.CacheProvider;
using MelsaLor.CacheProvider.Memcache;
using Xunit;

namespace Backend.Tests.MelsaLorCache
{
    public class MemCacheProviderTests
    {
        [Fact]
        public void StoresAnItemAndReturnsACopyOfIt()
        {
            ICacheProvider cache = new MemCacheProvider();
            var key = "test-" + Guid.NewGuid().ToString("N");
            var stored = new List<string> { "a", "b" };

            cache.Add(key, stored);
            var returned = cache.Get<List<string>>(key);

            Assert.True(cache.Contains(key));
            Assert.Equal(stored, returned);
            // NotSame shows Get returns a new, equal list rather than the object that was stored.
            Assert.NotSame(stored, returned);

            cache.Remove(key);
            // A removed key reads back as null, not as an exception.
            Assert.Null(cache.Get<List<string>>(key));
        }

        [Fact]
        public void EnsureRunsTheExecutorOnlyWhileTheKeyIsMissing()
        {
            ICacheProvider cache = new MemCacheProvider();
            var key = "test-" + Guid.NewGuid().ToString("N");
            var calls = 0;

            var first = cache.EnsureWithSlidingLifetime(key, TimeSpan.FromMinutes(1), () => { calls++; return "value"; });
            // The key now exists, so this factory is not called and the first value comes back.
            var second = cache.EnsureWithSlidingLifetime(key, TimeSpan.FromMinutes(1), () => { calls++; return "other"; });

            Assert.Equal("value", first);
            Assert.Equal("value", second);
            // The counter rises once in total, from the first call only.
            Assert.Equal(1, calls);
        }
    }
}
