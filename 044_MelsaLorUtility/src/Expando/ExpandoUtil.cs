using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;

namespace MelsaLor.Utility
{
    /// <summary>
    /// Reads data rows (Dapper rows, expando objects) and turns objects into name/value dictionaries.
    /// </summary>
    public static class ExpandoUtil
    {
        /// <summary>
        /// The value of the named field of the row, or null when the row or field is missing.
        /// </summary>
        public static object GetField(this IDictionary<string, object> row, string fieldName)
        {
            if (row == null || fieldName == null)
                return null;
            object value;
            return row.TryGetValue(fieldName, out value) ? value : null;
        }

        /// <summary>
        /// A row value as a decimal; null and DBNull count as 0.
        /// </summary>
        public static decimal ConvertToDecimal(this object value)
        {
            return value == null || value == DBNull.Value ? 0M : Convert.ToDecimal(value);
        }

        /// <summary>
        /// The public properties of an object (or the entries of a dictionary) as names to values.
        /// </summary>
        public static IDictionary<string, object> AnonymousObjectToDictionary(object obj)
        {
            var result = new Dictionary<string, object>();
            if (obj == null)
                return result;
            var dictionary = obj as IDictionary<string, object>;
            if (dictionary != null)
            {
                foreach (var pair in dictionary)
                    result[pair.Key] = pair.Value;
                return result;
            }
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(obj))
                result[property.Name] = property.GetValue(obj);
            return result;
        }

        /// <summary>
        /// An expando object holding the names and values of a dictionary or object, so that it can
        /// supply named command parameters; null stays null.
        /// </summary>
        public static ExpandoObject ConvertDictionaryObjectToExpandoObject(object obj)
        {
            if (obj == null)
                return null;
            var expando = obj as ExpandoObject;
            if (expando != null)
                return expando;
            expando = new ExpandoObject();
            var target = (IDictionary<string, object>)expando;
            foreach (var pair in AnonymousObjectToDictionary(obj))
                target[pair.Key] = pair.Value;
            return expando;
        }
    }
}
