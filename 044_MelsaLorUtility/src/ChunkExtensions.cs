using System;
using System.Collections.Generic;

namespace MelsaLor.Utility
{
    public static class ChunkExtensions
    {
        /// <summary>
        /// Splits a sequence into runs that each end with an item matching the marker test (the
        /// marker stays in its run); items after the last marker form the last run.
        /// </summary>
        public static IEnumerable<List<T>> ChunkOn<T>(this IEnumerable<T> source, Func<T, bool> isMarker)
        {
            var chunk = new List<T>();
            foreach (var item in source)
            {
                chunk.Add(item);
                if (isMarker(item))
                {
                    yield return chunk;
                    chunk = new List<T>();
                }
            }
            if (chunk.Count > 0)
            {
                yield return chunk;
            }
        }
    }
}
