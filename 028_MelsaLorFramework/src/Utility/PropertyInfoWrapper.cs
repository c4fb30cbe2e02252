/*
 * Bundles a reflected property with a dynamic flag and an ignore-property string.
 */
using System.Reflection;

namespace MelsaLor.Framework.Utility
{
    public class PropertyInfoWrapper
    {
        public PropertyInfo PropertyInfo { get; set; }
        public bool IsDynamic { get; set; }
        public string IgnoreProperty { get; set; }
    }
}
