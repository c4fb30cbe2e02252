using System;
using System.IO;
using Newtonsoft.Json;

namespace MelsaLor.Utility.WebConfiguration
{
    /// <summary>
    /// Reads and writes JSON configuration files kept in the application's folder.
    /// </summary>
    public static class JsonConfigurationUtil
    {
        /// <summary>
        /// The folder the application runs from (its bin folder for a web application).
        /// </summary>
        public static string ExecutionPath
        {
            get { return AppDomain.CurrentDomain.RelativeSearchPath ?? AppDomain.CurrentDomain.BaseDirectory; }
        }

        /// <summary>
        /// The file's content as T, or default(T) when the file does not exist.
        /// </summary>
        public static T ReadConfig<T>(string fileName)
        {
            var path = Path.Combine(ExecutionPath, fileName);
            return File.Exists(path) ? JsonConvert.DeserializeObject<T>(File.ReadAllText(path)) : default(T);
        }

        public static void WriteConfig(string fileName, object config)
        {
            File.WriteAllText(Path.Combine(ExecutionPath, fileName), JsonConvert.SerializeObject(config, Formatting.Indented));
        }
    }
}
