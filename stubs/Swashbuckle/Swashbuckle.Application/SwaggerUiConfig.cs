// Stand-in for Swashbuckle's SwaggerUiConfig (not served): the options of the documentation page, its injected
// stylesheets and scripts and custom assets (embedded resources of a given assembly).
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Swashbuckle.Application
{
    public class SwaggerUiConfig
    {
        internal readonly List<KeyValuePair<Assembly, string>> Stylesheets = new List<KeyValuePair<Assembly, string>>();
        internal readonly List<KeyValuePair<Assembly, string>> Scripts = new List<KeyValuePair<Assembly, string>>();
        internal readonly Dictionary<string, KeyValuePair<Assembly, string>> CustomAssets = new Dictionary<string, KeyValuePair<Assembly, string>>();

        public void InjectStylesheet(Assembly resourceAssembly, string resourceName) =>
            Stylesheets.Add(new KeyValuePair<Assembly, string>(resourceAssembly, resourceName));

        public void InjectJavaScript(Assembly resourceAssembly, string resourceName) =>
            Scripts.Add(new KeyValuePair<Assembly, string>(resourceAssembly, resourceName));

        public void CustomAsset(string path, Assembly resourceAssembly, string resourceName) =>
            CustomAssets[path] = new KeyValuePair<Assembly, string>(resourceAssembly, resourceName);

        /// <summary>The text of an embedded resource, or null when the assembly does not hold it.</summary>
        internal static string ReadResource(KeyValuePair<Assembly, string> resource)
        {
            using (var stream = resource.Key.GetManifestResourceStream(resource.Value))
            {
                return stream == null ? null : new StreamReader(stream).ReadToEnd();
            }
        }
    }
}
