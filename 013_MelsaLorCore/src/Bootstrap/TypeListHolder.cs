using System;
using System.Collections.Generic;

namespace MelsaLor.Core
{
    /// <summary>
    /// The token white list the running-field parsers are given.
    /// </summary>
    internal static class TypeListHolder
    {
        public static readonly List<Type> TypeList;
    }
}
