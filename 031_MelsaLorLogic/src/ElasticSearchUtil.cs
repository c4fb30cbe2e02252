using System;
using MelsaLor.Framework.Models.Paging;

namespace MelsaLor.Logic
{
    /// <summary>
    /// Tests a value against one search criterion of a paged list.
    /// </summary>
    public static class ElasticSearchUtil
    {
        /// <summary>
        /// Equal and NotEqual compare the whole value, Like looks for the criterion inside it;
        /// case is ignored and a null value reads as empty.
        /// </summary>
        public static bool FitCriteria(string value, SearchCriteria criteria)
        {
            value = value ?? string.Empty;
            var text = criteria.Value ?? string.Empty;
            switch (criteria.Operation)
            {
                case SearchOperation.Equal:
                    return value.Equals(text, StringComparison.CurrentCultureIgnoreCase);
                case SearchOperation.NotEqual:
                    return !value.Equals(text, StringComparison.CurrentCultureIgnoreCase);
                default:
                    return value.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0;
            }
        }
    }
}
