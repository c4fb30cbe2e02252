/*
 * Runs an action on each element of a sequence in enumeration order, as an IEnumerable extension.
 */
using System;
using System.Collections.Generic;

namespace MelsaLor.Utility.Linq
{
    /// <summary>
    /// EnumerateExtensions
    /// </summary>
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Foreach source.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source">The source.</param>
        /// <param name="action">The action.</param>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            // Both checks run before enumeration, so a null argument throws and the action never
            // runs.
            if (source == null)
            {
                throw new ArgumentException("source");
            }

            if (action == null)
            {
                throw new ArgumentException("action");
            }
            // The using block disposes the enumerator even when the action throws, ending the loop
            // there.
            using (var enumerator = source.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var item = enumerator.Current;
                    action(item);
                }
            }
        }
    };
}
