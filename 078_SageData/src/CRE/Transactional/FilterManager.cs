/*
 * Keeps an ordered list of filters for a record and decides whether a record passes them. Filters
 * are chained by their connector: each filter marked AndConn is joined with the one after it into
 * an AND group, and the groups are ORed, with evaluation ending at the first group that matches. A
 * training-wheel count set after a push-down forces InUse to report true for a fixed number of
 * calls.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Sage.Data.CRE.Transactional
{
    /// <summary>
    /// Holds the value filters set on a record and evaluates
    /// records against them.
    /// </summary>
    public class FilterManager
    {
        public FilterManager()
        {
            _trainingWheels = 0;
            _inUse = false;
            _filters = new ArrayList();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool InUse()
        {
            // Each call while the count is positive uses one up and clears the in-use flag, so
            // with a count of three the calls return true, true, true and then false until
            // AddFilter runs again.
            int trainingWheels = _trainingWheels;
            if (trainingWheels > 0)
            {
                _inUse = false;
                _trainingWheels = trainingWheels - 1;
                return true;
            }
            return _inUse;
        }

        public void ClearFilter()
        {
            _inUse = false;
            // A new list replaces the old one, and the training-wheel count is dropped along with
            // it.
            _filters = new ArrayList();
            _trainingWheels = 0;
        }

        public void AddFilter(ValueFilter filter)
        {
            _inUse = true;
            if (_filters == null)
            {
                _filters = new ArrayList();
            }
            _filters.Add(filter);
        }

        public void AddTrainingWheels(int count)
        {
            _trainingWheels = count;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool EvaluateRecord(BaseRecord record)
        {
            bool stopValue = true;
            bool matched = false;
            int i = 0;
            // An empty list matches nothing and returns false.
            if (0 < _filters.Count)
            {
                do
                {
                    // Entries are cast to ValueFilterInternal, so any other object added through
                    // AddFilter throws InvalidCastException here.
                    ValueFilterInternal valueFilterInternal = (ValueFilterInternal)_filters[i];
                    if (valueFilterInternal._connector == FilterConnector.AndConn)
                    {
                        bool groupMatched = valueFilterInternal.EvaluateFilter(record);
                        if (valueFilterInternal._connector == FilterConnector.AndConn)
                        {
                            // The group extends while each newly evaluated filter is also AndConn,
                            // and every member is evaluated even after one fails, because the call
                            // comes before the AND. For A(And), B(Or), C(Or) the result is (A and
                            // B) or C.
                            do
                            {
                                i++;
                                if (_filters.Count <= i)
                                    break;
                                valueFilterInternal = (ValueFilterInternal)_filters[i];
                                groupMatched = valueFilterInternal.EvaluateFilter(record) && groupMatched;
                            }
                            while (valueFilterInternal._connector == FilterConnector.AndConn);
                        }
                        matched = (groupMatched || matched);
                        if (matched == stopValue)
                            break;
                    }
                    else
                    {
                        matched = (valueFilterInternal.EvaluateFilter(record) || matched);
                        if (matched == stopValue)
                            break;
                    }
                    i++;
                }
                while (i < _filters.Count);
            }
            return matched;
        }

        public xio_filter_def.COMP_OP GetComparisonOperator(ValueFilter valueFilter)
        {
            if (valueFilter == null)
                return xio_filter_def.COMP_OP.NULL_COMP;

            xio_filter_def.COMP_OP result;
            // EqOp, Like, NotLike and any other operator not listed fall to NULL_COMP, as does a
            // null filter.
            switch (valueFilter._compareOperator)
            {
                case FilterCompareOperator.NotEqOp:
                    result = xio_filter_def.COMP_OP.NE;
                    break;
                case FilterCompareOperator.GreaterOp:
                    result = xio_filter_def.COMP_OP.GT;
                    break;
                case FilterCompareOperator.GreaterEqOp:
                    result = xio_filter_def.COMP_OP.GE;
                    break;
                case FilterCompareOperator.LessOp:
                    result = xio_filter_def.COMP_OP.LT;
                    break;
                case FilterCompareOperator.LessEqOp:
                    result = xio_filter_def.COMP_OP.LE;
                    break;
                default:
                    result = xio_filter_def.COMP_OP.NULL_COMP;
                    break;
            }
            return result;
        }

        private ArrayList _filters;
        private bool _inUse;
        private int _trainingWheels;
    }
}
