/*
 * Json.NET calls CreateProperty for each member while it builds a contract. The override lets the
 * camel-case base build the property, then looks for the export-ignore attribute on it. If the
 * attribute is there, it replaces ShouldSerialize with a predicate that always returns false.
 */
using Newtonsoft.Json;
using System.Linq;
using Newtonsoft.Json.Serialization;
using System.Reflection;
using MelsaLor.Framework.CustomAttributes;

namespace MelsaLor.Framework.Converters
{
    /// <summary>
    /// Camel-case resolver for export; members marked TelteraJsonExportIgnore are never written.
    /// </summary>
    public class TelteraDefinitionExportSerializerContractResolver : CamelCasePropertyNamesContractResolver
    {
        public TelteraDefinitionExportSerializerContractResolver()
        {

        }

        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            var prop = base.CreateProperty(member, memberSerialization);

            // With inherit set to false, only attributes declared directly on the member count, so
            // an overriding property must carry the attribute itself.
            var HashCodes = prop.AttributeProvider.GetAttributes(typeof(TelteraJsonExportIgnoreAttribute), false);

            if (HashCodes?.Any() ?? false)
            {
                // The property stays in the contract, so reading JSON can still fill it; only
                // writing is skipped.
                prop.ShouldSerialize = x => false;
            }

            return prop;
        }
    }
}
