/*
 * Picks and runs one action for an object by its runtime type, from an ordered list of cases built
 * with Case and Default.
 */
using System;

namespace VelreLor.DppApi
{
    public static class TypeSwitch
    {
        public static void Do(object source, params CaseInfo[] cases)
        {
            // source must not be null, since GetType is called on it. When no case matches,
            // nothing runs.
            var type = source.GetType();
            foreach (var entry in cases)
            {
                // A Default entry matches anything, so cases after it never run. Its Target stays
                // null, but IsDefault is tested first.
                if (entry.IsDefault || entry.Target.IsAssignableFrom(type))
                {
                    entry.Action(source); break;
                }
            }
        }

        public static CaseInfo Case<T>(Action action) => new CaseInfo()
        {
            Action = x => action(),
            Target = typeof(T)
        };

        public static CaseInfo Case<T>(Action<T> action) => new CaseInfo()
        {
            Action = x => action((T)x),
            Target = typeof(T)
        };

        public static CaseInfo Default(Action action) => new CaseInfo()
        {
            Action = x => action(),
            IsDefault = true
        };

        public class CaseInfo
        {
            public bool IsDefault { get; set; }
            public Type Target { get; set; }
            public Action<object> Action { get; set; }
        }
    }
}
