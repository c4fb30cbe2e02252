// Stand-in for the hidden string reader of this assembly: its encrypted resource is not shipped and nothing here decodes it, so every read refuses (see README).
using System;

namespace App.Reporting
{
    internal static class ResourceLoader
    {
        internal static string GetSqlText(int key)
        {
            throw new NotSupportedException("The encrypted string resources of this assembly cannot be read (key " + key + ").");
        }
    }
}
