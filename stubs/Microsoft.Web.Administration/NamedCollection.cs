// Stand-in for the IIS configuration API's element collections (sites, applications, pools, virtual directories), looked up by name or path.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Web.Administration
{
    public sealed class NamedCollection<T> : List<T> where T : class
    {
        private readonly Func<T, string> key;

        public NamedCollection(Func<T, string> key)
        {
            this.key = key;
        }

        /// <summary>The element with the given name or path (ignoring case), or null.</summary>
        public T this[string name] => this.FirstOrDefault(item => string.Equals(key(item), name, StringComparison.OrdinalIgnoreCase));
    }
}
