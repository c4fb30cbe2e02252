using System.Collections.Generic;
using MelsaLor.Framework.Models.Paging;

namespace MelsaLor.Framework.Models
{
    /// <summary>
    /// Result of running a report: the rows plus the mapping lists needed for drill down and
    /// totals, and paging data.
    /// </summary>
    public class FusionResult
    {
        private List<IDictionary<string, object>> records;
        public List<IDictionary<string, object>> Records
        {
            get { return records; }
            set { records = value; }
        }

        private List<object> fieldsMapping;
        /// <summary>
        /// This fields will contain all fields required for building the drill down action.
        /// The mapping which order by the group by.
        /// </summary>
        public List<object> FieldsMapping
        {
            get { return fieldsMapping; }
            set { fieldsMapping = value; }
        }
        public List<object> GrandTotalMapping;
        public List<object> SubTotalMapping;
        public List<object> SideTotalMapping;

        /// <summary>
        /// Debug parameter.
        /// </summary>
        public List<string> ExecutionTrace;

        private PagingInfo paging;
        public PagingInfo Paging
        {
            get { return paging; }
            set { paging = value; }
        }

        /// <summary>
        /// Cities, PostalCodes and ExecutionTrace are not created here and stay null until
        /// assigned.
        /// </summary>
        public FusionResult()
        {
            Records = new List<IDictionary<string, object>>();
            FieldsMapping = new List<object>();
            GrandTotalMapping = new List<object>();
            SideTotalMapping = new List<object>();
            SubTotalMapping = new List<object>();
            Paging = new PagingInfo();
            PivotHeaderValues = new List<IDictionary<string, object>>();
        }

        private List<IDictionary<string, object>> pivotHeaderValues;
        /// <summary>
        /// Header value of the pivot table
        /// </summary>
        public List<IDictionary<string, object>> PivotHeaderValues
        {
            get { return pivotHeaderValues; }
            set { pivotHeaderValues = value; }
        }

        private List<City> cities;
        /// <summary>
        /// Store all the location information of this report
        /// </summary>
        public List<City> Cities
        {
            get { return cities; }
            set { cities = value; }
        }

        private List<PostCode> postalCodes;
        /// <summary>
        /// Store all the postal information of this report
        /// </summary>
        public List<Models.PostCode> PostalCodes
        {
            get { return postalCodes; }
            set { postalCodes = value; }
        }
    }
}
