using System;
using System.Collections.Generic;

namespace MelsaLor.Core
{
    /// <summary>
    /// The one list of field ids that a context starts with, shared until it is replaced.
    /// </summary>
    internal static class GuidListHolder
    {
        public static readonly List<Guid> GuidList = new List<Guid>();
    }
}
