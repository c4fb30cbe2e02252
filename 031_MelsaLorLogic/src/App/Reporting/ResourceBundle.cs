// Stand-in for the hidden number reader of this assembly: its encrypted resource is not shipped and nothing here decodes it, so every read refuses (see README).
using System;

namespace App.Reporting
{
    internal static class ResourceBundle
    {
        internal static int GetDataSourceName(int key)
        {
            throw new NotSupportedException("The encrypted number resources of this assembly cannot be read (key " + key + ").");
        }
    }
}
