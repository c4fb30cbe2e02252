/*
 * Attribute with a dynamic-type flag and one property name to ignore.
 */
namespace MelsaLor.Framework.CustomAttributes
{
    public class HashCodeMember : System.Attribute
    {
        public bool IsDynamicType { get; set; }
        public string IgnoreProperty { get; set; }
    }
}
