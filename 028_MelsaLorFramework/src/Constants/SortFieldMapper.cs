/*
 * Maps a field name to the name to sort by; its single entry maps a name to itself.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Constants
{
    public static class SortFieldMapper
    {
        public static readonly Dictionary<string, string> Relationship = new Dictionary<string, string> {
            { "Fusion_Id", "Fusion_Id" }
        };
    }
}
