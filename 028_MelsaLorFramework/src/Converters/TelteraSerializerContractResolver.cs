/*
 * The normal-output counterpart of the export resolver. It works the same way but checks
 * TelteraJsonIgnoreAttribute instead. Each property the camel-case base creates is checked once,
 * and a marked property gets a ShouldSerialize that returns false.
 */
using MelsaLor.Framework.CustomAttributes;
using Newtonsoft.Json.Serialization;
using System.Linq;
using System.Reflection;

namespace MelsaLor.Framework.Converters
{
    /// <summary>
    /// Camel-case resolver for normal output; members marked TelteraJsonIgnore are never written.
    /// </summary>
    public class TelteraSerializerContractResolver : CamelCasePropertyNamesContractResolver
    {
        public TelteraSerializerContractResolver()
        {

        }

        protected override JsonProperty CreateProperty(MemberInfo member, Newtonsoft.Json.MemberSerialization memberSerialization)
        {
            var prop = base.CreateProperty(member, memberSerialization);

            // Only attributes declared directly on the member are found, because inherit is false.
            var hashCodes = prop.AttributeProvider.GetAttributes(typeof(TelteraJsonIgnoreAttribute), false);

            if (hashCodes?.Any() ?? false)
            {
                // Deserialization is unaffected; only writing this property is turned off.
                prop.ShouldSerialize = x => false;
            }

            return prop;
        }
    }
}
