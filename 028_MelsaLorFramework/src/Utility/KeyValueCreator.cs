/*
 * Reads and writes nested values addressed by dot-separated paths. SetProperty walks a KeyValue as
 * a Dictionary<string, object>, adding a new KeyValue for each missing segment before the last.
 * GetPropertyValueByPath walks any object one segment at a time through its string indexer, using
 * dynamic dispatch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.Framework.Utility
{
    public class KeyValueCreator
    {
        /// <summary>
        /// Create new path if it is not exited. {"Path1"}, {"Path1.Path2"}
        /// </summary>
        /// <returns></returns>
        public void SetProperty(KeyValue properties, string path, object value)
        {
            if (properties == null || string.IsNullOrEmpty(path)) return;


            string[] arr = path.Split('.');
            string fieldName = string.Empty;

            var newProperties = properties as Dictionary<string, object>;
            // Every segment except the last is a container. For "A.B.C" the loop makes sure A and
            // A.B exist, reusing entries already there, and C is assigned after the loop.
            for (var i = 0; i < arr.Length - 1; i++)
            {
                fieldName = arr[i];

                if (!newProperties.ContainsKey(fieldName))
                    newProperties[fieldName] = new KeyValue();

                newProperties = newProperties[fieldName] as Dictionary<string, object>;
            }

            newProperties[arr.Last()] = value;
        }

        public object GetPropertyValueByPath(object obj, string path)
        {
            // Empty segments are dropped, so "A..B" reads A and then B, and an empty path returns
            // obj unchanged.
            string[] arr = path.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            var result = obj;

            for (var i = 0; i < arr.Length; i++)
            {
                result = GetDynamicPropertyValue(result, arr[i]);

                if (result == null) return null;
            }

            return result;

        }

        private object GetDynamicPropertyValue(object obj, string propertyName)
        {
            try
            {
                var dobj = (dynamic)obj;

                // Any runtime failure, such as a type with no string indexer or a missing key that
                // throws, yields null, and that null ends the walk in GetPropertyValueByPath.
                return dobj[propertyName];
            }
            catch
            {
                return null;
            }
        }
    }
}
