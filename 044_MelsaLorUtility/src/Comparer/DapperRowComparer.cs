/*
 * Compares row dictionaries field by field. Two rows count as equal when each compared field holds
 * equal values in both. Equals takes its field list from the first row's keys and passes it to
 * Equal, which settles the null cases first and then reads each field through
 * ExpandoUtil.GetField.
 */
using MelsaLor.Utility.Comparer;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Utility.Comparer
{
    public class DapperRowComparer : IEqualityComparer<IDictionary<string, object>>
    {
        public bool Equals(IDictionary<string, object> x, IDictionary<string, object> y)
        {
            // Only x's keys are compared, so a key present only in y does not affect the result. A
            // null x gives an empty list and leaves the outcome to Equal's null checks.
            var compareFields = x != null ? x.Keys.ToList() : new List<string>();
            return Equal(x, y, compareFields);
        }

        public int GetHashCode(IDictionary<string, object> obj)
        {
            return obj.ToString().GetHashCode();
        }

        public static bool Equal(IDictionary<string, object> firstObject, IDictionary<string, object> secondObject, List<string> compareFields)
        {
            if (firstObject == null && secondObject == null)
            {
                return true;
            }
            if (firstObject == null && secondObject != null || firstObject != null && secondObject == null)
            {
                return false;
            }

            // An empty field list makes any two non-null rows equal.
            foreach (var field in compareFields)
            {
                var firstEntity = ExpandoUtil.GetField(firstObject, field);
                var secondEntity = ExpandoUtil.GetField(secondObject, field);
                // Two null values match, and a null against a non-null does not. Otherwise
                // object.Equals decides, so a boxed int 5 and a boxed long 5 differ.
                if ((firstEntity != null && secondEntity != null && !firstEntity.Equals(secondEntity)) || (firstEntity == null && secondEntity != null) || (firstEntity != null && secondEntity == null)) return false;
            }

            return true;
        }
    }
}
