/*
 * Report-side filter operators and operator groups; each adds a Key derived from the inherited
 * Name, and a group holds its operators in a list.
 */
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class ReportFilterOperator : FilterOperator
    {
        public ReportFilterOperator() : base() { }

        /// <summary>
        /// Removes every "&lt;" and lowercases the rest, e.g. "&lt;Between" gives "between"; "&gt;"
        /// is kept, and Name must not be null.
        /// </summary>
        public string Key
        {
            get { return Name.Replace("<", "").ToLower(); }
        }
    }

    public class ReportFilterOperatorGroup : FilterOperatorGroup
    {
        public ReportFilterOperatorGroup() : base() { }

        public string Key
        {
            get { return Name.Replace("<", "").ToLower(); }
        }

        private List<ReportFilterOperator> _FilterOperators;

        public List<ReportFilterOperator> FilterOperators
        {
            get { return _FilterOperators; }
            set { _FilterOperators = value; }
        }
    }
}
