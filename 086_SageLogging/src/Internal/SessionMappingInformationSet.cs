using System.Collections.ObjectModel;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Sage.Configuration;

namespace Sage.Logging.Internal
{
    /// <summary>
    /// This class holds a collection of SessionMappingInformation.  
    /// It is used to read data from the SessionInformation.xml file.
    /// </summary>
    public class SessionMappingInformationSet
    {
        #region public methods

        /// <summary>
        /// The serializer uses this field to save it down to XML file.
        /// </summary>
        public Collection<SessionMappingInformation> SessionMappingInformationSets
        {
            get { return _globalInformationSets; }
        }

        /// <summary>
        /// Gets the suite information for a given Id.
        /// </summary>
        /// <param name="suite">Suite name for which to obtain information.</param>
        /// <returns>SessionMappingInformation from configuration.  
        /// If the suite is not found returns null.</returns>        
        public SessionMappingInformation GetSuiteInformation(
            string suite)
        {
            // The first suite that matches by exact, case-sensitive name is returned.
            foreach (SessionMappingInformation info in SessionMappingInformationSets)
            {
                if (info.Suite == suite)
                {
                    return info;
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the suite information for a given name.
        /// </summary>
        /// <param name="suite">Suite name for which to obtain information.</param>
        /// <returns>SessionMappingInformation from configuration.  
        /// If no configuration found returns empty SessionMappingInformation object.</returns>        
        public static SessionMappingInformation GetSessionMappings(string suite)
        {
            // The file is read and deserialized again on every call; nothing is cached.
            string suitesInfoFilePath = PathRegistrar.ResolveUrl("specialpath://librarymanager.SharedConfigLocation/LS1/LoggingService/SessionInformation.xml");

            if (File.Exists(suitesInfoFilePath))
            {
                // Deserialize the XML content into the SessionMappingInformationSet object.
                XmlSerializer serializer = new XmlSerializer(typeof(SessionMappingInformationSet));
                XmlTextReader reader = new XmlTextReader(suitesInfoFilePath);

                SessionMappingInformationSet deserializedObject =
                    (SessionMappingInformationSet)serializer.Deserialize(reader);
                reader.Close();

                // This returns null when the file exists but the suite is not in it, yet an empty
                // object when the file is missing.
                return deserializedObject.GetSuiteInformation(suite);
            }
            else
            {
                // Return an empty SessionMappingInformation object in case Xml File not Found.
                return new SessionMappingInformation();
            }
        }
        #endregion public methods

        #region privates

        /// <summary>
        /// A get-only collection, which XmlSerializer fills by adding items to it.
        /// </summary>
        private readonly Collection<SessionMappingInformation> _globalInformationSets = new Collection<SessionMappingInformation>();

        #endregion privates
    }
}
