using System.IO;
using System.Xml.Serialization;
using System.Xml;
using Sage.Configuration;
using Sage.Logging;
using Sage.Logging.Internal;
using Sage.Diagnostics;


namespace Sage.Logging.Internal
{
    internal static class DetailsInfo
    {
        /// <summary>
        /// Gets the Full path of the Details folder specified in DetailsInformation.xml.
        /// Initializes details settings if null.        
        ///     Default is \LEDF
        /// </summary>
        public static string DetailsFolder
        {
            get
            {
                Init();

                // Used when the configuration names no details folder.
                string result = @"\LEDF";
           
                if (!string.IsNullOrEmpty(_settings.DetailsFolder))
                {
                    // Configured paths are resolved through PathRegistrar, so special path URLs
                    // are allowed.
                    result = PathRegistrar.ResolveUrl(_settings.DetailsFolder);
                }

                return result;
            }
        }

        /// <summary>
        /// Gets the Full path of the StyleSheet folder specified in DetailsInformation.xml.
        /// Initializes details settings if null.
        /// 
        ///     Default is an empty string
        /// </summary>
        public static string StyleSheetFolder
        {
            get
            {
                Init();

                // If the style sheet location is not configured, an empty string is returned.

                string result = string.Empty;

                // When no style sheet folder is configured, the result is an empty string rather
                // than a default folder.
                if (!string.IsNullOrEmpty(_settings.StyleSheetFolder))
                {
                    result = PathRegistrar.ResolveUrl(_settings.StyleSheetFolder);
                }

                return result;
            }
        }

        /// <summary>
        /// Initializes the details information settings
        /// </summary>
        private static void Init()
        {
            // Load Details Information Settings.
            if (_settings == null)
            {
                _settings = DetailsInformationSettings.DetailsInformation;
            }
        }

        /// <summary>
        ///  contains the cached DetailsSettings
        /// </summary>
        private static DetailsInformationSettings _settings;
    }


    /// <summary>
    /// Class to hold the DetailsInformation.xml content. 
    /// </summary>
    public class DetailsInformationSettings
    {
        /// <summary>Constructor for the class used by XmlSerializer.</summary>
        private DetailsInformationSettings()
        {
            // Initialize public feilds.
            DetailsFolder = string.Empty;
            // The fields start empty so that a missing file or missing elements give empty
            // strings, not null.
            StyleSheetFolder = string.Empty;
        }

        /// <summary>
        /// Reads the configuraion file and returns the settings it holds.
        /// </summary>
        /// <returns>DetailsInformationSettings class with the initialized pubic fileds.</returns>
        public static DetailsInformationSettings DetailsInformation
        {
            get
            {
                // Read the DetailsInformation.xml file.
                string classInfoFilePath = DetailsInformationFilePath;

                // A missing file gives empty settings instead of throwing, but a malformed file
                // throws on deserialize.
                if (File.Exists(classInfoFilePath))
                {
                    // Deserialize the XML content into the DetailsInformationSettings object.
                    XmlSerializer serializer = new XmlSerializer(typeof(DetailsInformationSettings));
                    XmlTextReader reader = new XmlTextReader(classInfoFilePath);
                    DetailsInformationSettings deserializedObject =
                               (DetailsInformationSettings)serializer.Deserialize(reader);
                    // The reader stays open if Deserialize throws.
                    reader.Close();

                    return deserializedObject;
                }
                else
                {
                    // Return an empty settings object.
                    return new DetailsInformationSettings();
                }
            }
        }

        /// <summary>
        /// Path to the DetailsInformation.xml file.
        /// </summary>
        private static string DetailsInformationFilePath
        {
            get { return PathRegistrar.ResolveUrl("specialpath://librarymanager.SharedConfigLocation/LS1/LoggingService/DetailsInformation.xml"); }
        }

        /// <summary> Details files storage. </summary>
        public string DetailsFolder;

        /// <summary> style sheet files storage. </summary>
        public string StyleSheetFolder;
    }
}
