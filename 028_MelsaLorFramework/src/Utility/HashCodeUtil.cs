using MelsaLor.Framework.CustomAttributes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace MelsaLor.Framework.Utility
{
    /// <summary>
    /// Computes change-detection hashes for metadata objects whose runtime types are registered in
    /// MetadataHashcodes.
    /// </summary>
    public class HashCodeUtil
    {
        /// <summary>
        /// Keyed by exact runtime type because lookups use obj.GetType(), so a subclass gets no
        /// hash unless it is registered itself.
        /// </summary>
        public static Dictionary<Type, HierarchyAnnotation> MetadataHashcodes = new Dictionary<Type, HierarchyAnnotation>();

        /// <summary>
        /// for metadata classes
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string ComputeHashCode(object obj)
        {
            HierarchyAnnotation hierarchyAnnotation;
            MetadataHashcodes.TryGetValue(obj.GetType(), out hierarchyAnnotation);
            // Unregistered types hash to an empty string instead of throwing.
            if (hierarchyAnnotation == null) return string.Empty;

            return DoComputeHashCode(obj, hierarchyAnnotation);
        }

        private static string DoComputeHashCode(object obj, HierarchyAnnotation annotation)
        {
            var hashcodes = new List<string>();

            // List items are hashed with the same annotation as the list itself, so changing the
            // element order changes the hash.
            if (obj is IList)
            {
                if ((obj as IList).Count > 0)
                {
                    foreach (var item in obj as IList)
                        hashcodes.Add(DoComputeHashCode(item, annotation));

                    return FieldUtil.GetMd5Hash(string.Join("", hashcodes), "");
                }

                // An empty list hashes to an empty string.
                return string.Empty;
            }

            // Child hashes come first, then one hash over all plain property values. Reordering
            // Childs or PropertyInfos changes every stored hash.
            foreach (var item in annotation.Childs)
            {
                object p = item.PropertyInfo.GetValue(obj, null);

                hashcodes.Add(DoComputeHashCode(p, item));
            }

            var propertyValues = new List<string>();
            foreach (var item in annotation.PropertyInfos)
            {
                var v = item.PropertyInfo.GetValue(obj, null);

                if (item.IsDynamic == true)
                {
                    var expectedProperties = item.IgnoreProperty.Split("#$#".ToCharArray()).ToList();
                    propertyValues.Add(DoComputeHashCodeForDynamic(v, expectedProperties));
                }
                else
                {
                    if (v is IList)
                    {
                        var vals = new List<string>();
                        foreach (var mt in v as IList)
                        {
                            if (mt != null)
                                vals.Add(FieldUtil.GetMd5Hash(mt.ToString(), "").ToString());
                        }

                        propertyValues.Add(FieldUtil.GetMd5Hash(string.Join("", vals), ""));
                    }
                    else if (v != null)
                    {
                        propertyValues.Add(FieldUtil.GetMd5Hash(v.ToString(), ""));
                    }
                }
            }

            hashcodes.Add(FieldUtil.GetMd5Hash(string.Join("", propertyValues), ""));

            return FieldUtil.GetMd5Hash(string.Join("", hashcodes), "");
        }

        private static string DoComputeHashCodeForDynamic(object token,
            List<string> ignoreProperties,
            List<Regex> ignoredPaths = null)
        {
            // The regexes are built once at the top-level call and passed down the recursion.
            if (ignoredPaths == null)
            {
                ignoredPaths = new List<Regex>();
                ignoreProperties.ForEach(item => ignoredPaths.Add(new Regex(item)));
            }

            JContainer jContainer = null;
            if (token is JObject)
            {
                jContainer = token as JObject;
            }
            else if (token is JArray)
            {
                jContainer = token as JArray;
            }
            else if (token is string)
            {
                // A string is hashed as its whole text and is not split into children.
                return FieldUtil.GetMd5Hash(token.ToString(), "");
            }
            else if (token is JProperty)
            {
                jContainer = token as JProperty;
            }

            if (jContainer == null)
                return token == null ? string.Empty : FieldUtil.GetMd5Hash(token.ToString(), "");

            var hashcodes = new List<string>();
            foreach (var item in jContainer.Children())
            {
                var subItem = item;
                var isIgnored = false;
                foreach (var regex in ignoredPaths)
                {
                    // Path is the JSON path from the root token, such as "a.b[0]". A matching
                    // child is skipped together with its whole subtree.
                    if (regex.IsMatch(subItem.Path))
                    {
                        isIgnored = true;
                        break;
                    }
                }

                if (!isIgnored)
                    hashcodes.Add(DoComputeHashCodeForDynamic(subItem, ignoreProperties, ignoredPaths));
            }

            return FieldUtil.GetMd5Hash(string.Join("", hashcodes), "");
        }
    }
}
