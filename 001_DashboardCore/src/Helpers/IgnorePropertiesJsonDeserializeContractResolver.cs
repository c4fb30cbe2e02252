/*
 * Makes Json.NET skip chosen properties when it reads JSON. The default property list for a type
 * is built first. Then every property whose JSON name matches one of the given names, ignoring
 * case, is marked never to be deserialized, so it keeps its constructed value while serialization
 * is unchanged.
 */
using Dashboard.Core.Interfaces;
using Dashboard.Core.Logging;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Permissions;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Collections.Generic;
using System.Net.Http;

namespace Dashboard.Core.Helpers
{
    public class IgnorePropertiesJsonDeserializeContractResolver : DefaultContractResolver
    {
        private IEnumerable<string> _ignorePropertyNames;

        public IgnorePropertiesJsonDeserializeContractResolver(IEnumerable<string> ignorePropertyNames)
        {
            _ignorePropertyNames = ignorePropertyNames;
        }

        protected override IList<JsonProperty> CreateProperties(System.Type type, MemberSerialization memberSerialization)
        {
            var jsonPropertyList = base.CreateProperties(type, memberSerialization);
            foreach (string propertyName in _ignorePropertyNames)
            {
                foreach (var jsonProperty in jsonPropertyList)
                {
                    // The match is on the JSON name rather than the member name, so ignoring "id"
                    // also catches "Id" and "ID".
                    if (jsonProperty != null && jsonProperty.PropertyName.Equals(propertyName, System.StringComparison.OrdinalIgnoreCase))
                    {
                        jsonProperty.ShouldDeserialize = p => false;
                    }
                }
            }

            return jsonPropertyList;
        }
    }
}
