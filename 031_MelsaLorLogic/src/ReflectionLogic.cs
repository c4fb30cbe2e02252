using System.Collections.Generic;

namespace MelsaLor.Logic
{
    public static class ReflectionLogic
    {
        /// <summary>
        /// Reads a member by name from a dynamic (ExpandoObject) mapping or a plain object; a
        /// missing member gives null.
        /// </summary>
        public static object GetPropValue(object source, string name)
        {
            if (source == null) return null;
            if (source is IDictionary<string, object> members)
            {
                return members.TryGetValue(name, out var value) ? value : null;
            }
            return source.GetType().GetProperty(name)?.GetValue(source, null);
        }
    }
}
