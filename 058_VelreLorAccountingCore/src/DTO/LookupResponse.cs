using System.Collections.Generic;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// As a result is returned all records by the condition. Records are returned in one object wrapper.
    /// </summary>
    /// <typeparam name="T">Type of list of the returned wrapped object.</typeparam>
    public class LookupResponse<T>
    {
        /// <summary>
        /// Creates instance of lookup response.
        /// </summary>
        public LookupResponse()
        {
            // Starts with an empty list so callers can add or enumerate without a null check;
            // TotalRowCount stays 0 until set.
            List = new List<T>();
        }

        /// <summary>
        /// Creates instance of  the lookup response and inteligently set filled list to it.
        /// </summary>
        public LookupResponse(List<T> list)
        {
            // Stores the given reference as is; a null argument leaves List null, and
            // TotalRowCount is not derived from the list.
            List = list;
        }

        /// <summary>
        /// List of records
        /// </summary>
        public IList<T> List { get; set; }

        /// <summary>
        /// Count of records in the list.
        /// </summary>
        public long TotalRowCount { get; set; }
    }
}
