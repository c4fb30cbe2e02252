/*
 * Runs the action of the first case whose target type accepts the source's runtime type, or the
 * action of a Default case, and then stops. Later cases are skipped even if they also match.
 */
using System;

namespace VelreLor.Mobile.WebAPI.Helpers
{
    /// <summary>
    /// Helper for making case statements based on type.
    /// </summary>
    public static class TypeSwitch
    {
        public class CaseInfo
        {
            public bool IsDefault { get; set; }
            public Type Target { get; set; }
            public Action<object> Action { get; set; }
        }

        public static void Do(object source, params CaseInfo[] cases)
        {
            // source must be non-null, because GetType is called on it.
            var type = source.GetType();
            foreach (var entry in cases)
            {
                // IsDefault is checked first, so a Default case never reads its null Target, and a
                // Default placed early swallows every later case. For example, an
                // ArgumentException matches Case<Exception> through IsAssignableFrom.
                if (entry.IsDefault || entry.Target.IsAssignableFrom(type))
                {
                    entry.Action(source);
                    break;
                }
            }
        }

        public static CaseInfo Case<T>(Action action)
        {
            return new CaseInfo()
            {
                Action = x => action(),
                Target = typeof(T)
            };
        }

        public static CaseInfo Case<T>(Action<T> action)
        {
            return new CaseInfo()
            {
                Action = (x) => action((T)x),
                Target = typeof(T)
            };
        }

        public static CaseInfo Default(Action action)
        {
            return new CaseInfo()
            {
                Action = x => action(),
                IsDefault = true
            };
        }
    }
}
