using MelsaLor.Framework.Constants;

namespace MelsaLor.Core
{
    /// <summary>
    /// Lifetimes of the application cache's entries, and whether its lookups are logged.
    /// </summary>
    internal static class ConstantsDefault
    {
        public const bool LogCache = false;
        public const int ShortTermCacheInSecond = 60;
        public const int NormalCacheInSecond = 300;
        public const int LongTermCacheInSecond = CachingKey.LongCachingTime * 60;
        public const int ShortTermCacheInMinute = CachingKey.ShortCachingTime;
        public const int NormalCacheInMinute = CachingKey.DefaultCachingTime;
    }
}
