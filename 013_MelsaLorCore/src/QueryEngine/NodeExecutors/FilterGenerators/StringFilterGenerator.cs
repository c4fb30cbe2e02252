using System;
using System.Collections.Generic;

namespace MelsaLor.Core.QueryEngine.NodeExecutors.FilterGenerators
{
    /// <summary>
    /// Each method captures value and fieldName and returns a predicate over a row keyed by field
    /// name.
    /// </summary>
    public class StringFilterGenerator
    {

        /// <summary>
        /// Creates a <see cref="String"/> "Like" filter based on the specified field name and value.
        /// </summary>
        /// <param name="value">The value to use in the filter.</param>
        /// <param name="fieldName">The field to perform the filter on.</param>
        /// <returns>A filter function.</returns>
        public Func<IDictionary<string, object>, bool> Like(string value, string fieldName)
        {
            return x =>
            {
                // The cast to string throws InvalidCastException if the field holds a non-string
                // value, and a missing key throws KeyNotFoundException; a null field makes the row
                // fail the filter. The match is ordinal and case-sensitive.
                return (string)x[fieldName] != null && x[fieldName].ToString().Contains(value);
            };
        }

        /// <summary>
        /// Creates a <see cref="String"/> "Begins With" filter based on the specified field name and value.
        /// </summary>
        /// <param name="value">The value to use in the filter.</param>
        /// <param name="fieldName">The field to perform the filter on.</param>
        /// <returns>A filter function.</returns>
        public Func<IDictionary<string, object>, bool> BeginsWith(string value, string fieldName)
        {
            return (x =>
            {
                // StartsWith without a comparison argument uses the current culture, so results
                // can differ between machines with different culture settings.
                return (string)x[fieldName] != null && x[fieldName].ToString().StartsWith(value);
            });
        }

        /// <summary>
        /// Creates a <see cref="String"/> "Ends With" filter based on the specified field name and value.
        /// </summary>
        /// <param name="value">The value to use in the filter.</param>
        /// <param name="fieldName">The field to perform the filter on.</param>
        /// <returns>A filter function.</returns>
        public Func<IDictionary<string, object>, bool> EndsWith(string value, string fieldName)
        {
            return (x =>
            {
                // EndsWith without a comparison argument uses the current culture; an empty value
                // matches every non-null field.
                return (string)x[fieldName] != null && x[fieldName].ToString().EndsWith(value);
            });
        }

        /// <summary>
        /// Creates a <see cref="String"/> "Not Like" filter based on the specified field name and value.
        /// </summary>
        /// <param name="value">The value to use in the filter.</param>
        /// <param name="fieldName">The field to perform the filter on.</param>
        /// <returns>A filter function.</returns>
        public Func<IDictionary<string, object>, bool> NotLike(string value, string fieldName)
        {
            return (x =>
            {
                // A null field is excluded here too, so a row with no text fails both Like and
                // NotLike for the same value.
                return (string)x[fieldName] != null && !x[fieldName].ToString().Contains(value);
            });
        }
    }
}
