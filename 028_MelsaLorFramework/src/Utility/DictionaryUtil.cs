/*
 * Dictionary helpers: a lookup that falls back to a default value, and an add that skips existing
 * keys and reports whether it added.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Utility
{
    public static class DictionaryUtil
    {
        public static K GetValueOrDefault<T, K>(this Dictionary<T, K> dictionary, T id, K defaultValue = default(K))
        {
            // A null key returns defaultValue at once, because ContainsKey(null) would throw.
            if (id != null)
            {
                return dictionary.ContainsKey(id) ? dictionary[id] : defaultValue;
            }

            return defaultValue;
        }

        public static bool AddIfNotExist<T, K>(this Dictionary<T, K> dictionary, T id, K item)
        {
            if (dictionary.ContainsKey(id))
                return false;

            dictionary.Add(id, item);
            return true;
        }
    }
}
