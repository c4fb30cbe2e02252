/*
 * Lets Dapper store arbitrary objects as JSON text in a string parameter and read them back by
 * deserialising into the requested type.
 */
using System;
using System.Data;
using Dapper;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace MelsaLor.SystemRepository.RDBMS.TypeHandlers
{
    public class JsonObjectTypeHandler : SqlMapper.ITypeHandler
    {
        /// <summary>
        /// Used only when writing: property names are emitted in camel case and dates are converted
        /// to local time.
        /// </summary>
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            DateTimeZoneHandling = DateTimeZoneHandling.Local,
            ContractResolver = new CamelCasePropertyNamesContractResolver()
        };

        public void SetValue(IDbDataParameter parameter, object value)
        {
            parameter.Value = value == null ? DBNull.Value : JsonConvert.SerializeObject(value, Settings);
            parameter.DbType = DbType.String;
        }

        public object Parse(Type destinationType, object value)
        {
            // Reading uses Json.NET's default settings rather than Settings; its default property
            // matching ignores case, so camel-cased names still bind.
            return JsonConvert.DeserializeObject(value.ToString(), destinationType);
        }
    }
}
