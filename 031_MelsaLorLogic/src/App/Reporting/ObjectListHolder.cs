// Stand-in for the holder of the parameter list the hidden code hands to style commands: it holds none (null), so the command runs without parameters.
using System.Collections.Generic;

namespace App.Reporting
{
    internal static class ObjectListHolder
    {
        internal static readonly List<object> CurrentObjects = null;
    }
}
