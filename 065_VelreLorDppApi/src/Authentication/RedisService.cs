using System;
using System.Configuration;
using Newtonsoft.Json;
using Sage.BISQL;
using StackExchange.Redis;

namespace VelreLor.DppApi.Authentication
{
    /// <summary>
    /// The token cache: the authorization details of each issued credentials token, kept in Redis under the token.
    /// The server is named by the RedisConnection setting (a StackExchange.Redis configuration string).
    /// </summary>
    public class RedisService
    {
        private static readonly Lazy<ConnectionMultiplexer> Connection = new Lazy<ConnectionMultiplexer>(() =>
        {
            var options = ConfigurationOptions.Parse(ConfigurationManager.AppSettings["RedisConnection"] ?? "localhost");
            options.AbortOnConnectFail = false;
            return ConnectionMultiplexer.Connect(options);
        });

        /// <summary>
        /// Returns false when the details could not be stored.
        /// </summary>
        public bool Set(string key, AuthorizationDTO value)
        {
            try
            {
                return Connection.Value.GetDatabase().StringSet(key, JsonConvert.SerializeObject(value));
            }
            catch (RedisException)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns null when the key is unknown or the server cannot be reached.
        /// </summary>
        public AuthorizationDTO Get(string key)
        {
            try
            {
                var value = Connection.Value.GetDatabase().StringGet(key);
                return value.IsNullOrEmpty ? null : JsonConvert.DeserializeObject<AuthorizationDTO>(value);
            }
            catch (RedisException)
            {
                return null;
            }
        }
    }
}
