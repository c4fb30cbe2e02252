/*
 * Attribute with one settable NegativeUid string, stored unparsed.
 */
namespace MelsaLor.Framework.CustomAttributes
{
    public class NegativeAttribute : System.Attribute
    {
        public string NegativeUid { get; set; }
    }
}
