/*
 * Answers permission questions by loading the embedded securables XML on every call, flattening
 * each application's tasks into SageSecurable records, and scanning that list linearly. Nothing is
 * cached, so every lookup repeats the whole parse.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace VelreLor.Mobile.WebAPI.Helpers
{
    /// <summary>
    /// Provides SecurityActivityIds read from an embedded XML resource.
    /// </summary>
    public static class TempPermissionProvider
    {
        public static bool HasTask(string taskName)
        {
            // This is an exact, case-sensitive match on the task text, and it is true if any
            // module lists that task.
            return RetrieveAllSecurablesFromXML().FirstOrDefault(task => task.Task == taskName) != null;
        }

        public static bool HasModule(string appModuleName)
        {
            return RetrieveAllSecurablesFromXML().FirstOrDefault(task => task.ApplicationModule == appModuleName) != null;
        }

        private static IEnumerable<SageSecurable> RetrieveAllSecurablesFromXML()
        {
            var securables = new List<SageSecurable>();
            var assembly = Assembly.GetExecutingAssembly();
            var doc = new XmlDocument();
            // The string must match the embedded resource's manifest name exactly.
            doc.Load(assembly.GetManifestResourceStream("VelreLor.Mobile.WebAPI.Helpers.SageSecurableData.xml"));

            XmlNodeList modules = doc.SelectNodes(@"root/application");
            foreach (XmlElement module in modules)
            {
                XmlNodeList tasks = module.SelectNodes(@"task");
                foreach (XmlElement task in tasks)
                {
                    // For an application element with module="Sales" holding a task element whose
                    // text is Post, this yields ApplicationModule Sales and Task Post. A missing
                    // module or id attribute throws NullReferenceException, and an id that is not
                    // a GUID throws FormatException from Guid.Parse.
                    var sageSecurable = new SageSecurable
                    {
                        ApplicationModule = module.Attributes["module"].Value,
                        Task = task.InnerText,
                        SecurityActivityId = System.Guid.Parse(task.Attributes["id"].Value)
                    };

                    securables.Add(sageSecurable);
                }
            }

            return securables;
        }
    }

    public class SageSecurable
    {
        public System.Guid SecurityActivityId { get; set; }
        public string ApplicationModule { get; set; }
        public string Task { get; set; }
    }
}
