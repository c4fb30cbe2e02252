using Newtonsoft.Json;
using System;
using System.Linq;
using System.Reflection;
using System.Text;

namespace MelsaLor.Utility.Reflections
{
    public class TypeUtil
    {
        /// <summary>
        /// Get assignable instance from any container assembly to specific finding type
        /// </summary>
        /// <param name="typeInContainerAssembly">type as container module</param>
        /// <param name="finddingType">type to find instance</param>
        /// <returns>implementation type if matching is found</returns>
        public static object GetAssignableInstanceFromAssembly(Type typeInContainerAssembly, Type finddingType, object[] parameters = null)
        {
            var assembly = Assembly.GetAssembly(typeInContainerAssembly);
            // The first concrete class assignable to finddingType in the container assembly wins;
            // the order of GetTypes decides when several match.
            var implementationType = assembly.GetTypes().FirstOrDefault(type => finddingType.IsAssignableFrom(type) && type.IsClass && !type.IsAbstract);
            if (implementationType == null)
            {
                // A concrete finddingType is used as-is before its own assembly is searched.
                if (finddingType.IsClass && !finddingType.IsAbstract)
                {
                    implementationType = finddingType;
                }
                else
                {
                    assembly = Assembly.GetAssembly(finddingType);
                    implementationType = assembly.GetTypes().FirstOrDefault(type => finddingType.IsAssignableFrom(type) && type.IsClass && !type.IsAbstract);
                }
            }

            if (implementationType != null)
            {
                // A null or empty parameters array selects the parameterless constructor;
                // otherwise a constructor must accept these arguments.
                if (parameters != null && parameters.Any())
                {
                    return Activator.CreateInstance(implementationType, parameters);
                }

                return Activator.CreateInstance(implementationType);
            }

            // Null means no concrete implementation was found in either assembly.
            return null;
        }

        /// <summary>
        /// Clone extension for model binder
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="K"></typeparam>
        /// <param name="source"></param>
        /// <returns></returns>
        public static K Clone<T, K>(T source) where K : T
        {
            // Only what JSON serializes survives the copy; members the serializer skips come back
            // with default values in K.
            string serialized = JsonConvert.SerializeObject(source);
            return JsonConvert.DeserializeObject<K>(serialized);
        }

        /// <summary>
        /// Try parsing a value based on data type
        /// </summary>
        /// <param name="value"></param>
        /// <param name="dataType"></param>
        /// <param name="parsedValue"></param>
        /// <returns></returns>
        public static bool TryParse(string value, string dataType, out object parsedValue)
        {
            try
            {
                // dataType must be a type name Type.GetType resolves; an unknown name gives null
                // and falls into the catch, so this returns false instead of throwing.
                parsedValue = Convert.ChangeType(value, Type.GetType(dataType));
                return true;
            }
            catch
            {
                parsedValue = null;
                return false;
            }
        }

        /// <summary>
        /// Get property values as string separated by separator (default is '|')
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="properties"></param>
        /// <returns></returns>
        public static string GetPropertiesAsString(object obj, string properties, string separator = "|")
        {
            var sb = new StringBuilder();
            // The property names are split on ConstantSymbol.commaSeparator; each name must match
            // a public property exactly, or prop is null.
            var propertyList = properties.ToString().Split(ConstantSymbol.commaSeparator).ToList();

            var type = obj.GetType();
            propertyList.ForEach((x) =>
            {
                var prop = type.GetProperty(x);
                // Only the first character of separator is used, so "|" and "||" give the same
                // output; an empty separator throws.
                sb.Append(prop.GetValue(obj, null)).Append(Convert.ToChar(separator));
            });

            // TrimEnd removes every trailing separator, including those after empty trailing
            // values.
            return sb.ToString().TrimEnd(Convert.ToChar(separator));
        }
    }
}
