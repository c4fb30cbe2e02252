// Stand-in for the reader of the part's hidden embedded resources: it refuses, and decodes nothing.
using System;
using System.IO;

namespace App.Exporting
{
    internal static class SharedState
    {
        internal static byte[] ReadResource(long key, Stream stream)
        {
            throw new NotSupportedException("The HTML export's hidden embedded template cannot be read here.");
        }
    }
}
