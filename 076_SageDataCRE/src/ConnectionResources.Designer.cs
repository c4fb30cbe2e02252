namespace Sage.Data.CRE {
    /// <summary>
    ///   A strongly-typed resource class for ConnectionResources.resx: messages, the company list's
    ///   column names and the session's working-set keys.
    /// </summary>
    internal class ConnectionResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Sage.Data.CRE.ConnectionResources", typeof(ConnectionResources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }
        
        internal static string CantConnectToDatabase {
            get { return ResourceManager.GetString("CantConnectToDatabase", resourceCulture); }
        }
        
        internal static string CompanyId {
            get { return ResourceManager.GetString("CompanyId", resourceCulture); }
        }
        
        internal static string CompanyName {
            get { return ResourceManager.GetString("CompanyName", resourceCulture); }
        }
        
        internal static string CompanyNotFound {
            get { return ResourceManager.GetString("CompanyNotFound", resourceCulture); }
        }
        
        internal static string DataFolderDescription {
            get { return ResourceManager.GetString("DataFolderDescription", resourceCulture); }
        }
        
        internal static string DataFolderHide {
            get { return ResourceManager.GetString("DataFolderHide", resourceCulture); }
        }
        
        internal static string DataFolderHintPathId {
            get { return ResourceManager.GetString("DataFolderHintPathId", resourceCulture); }
        }
        
        internal static string DataFolderPath {
            get { return ResourceManager.GetString("DataFolderPath", resourceCulture); }
        }
        
        internal static string DataFolderType {
            get { return ResourceManager.GetString("DataFolderType", resourceCulture); }
        }
        
        internal static string MetaDataLoadInstructions {
            get { return ResourceManager.GetString("MetaDataLoadInstructions", resourceCulture); }
        }
        
        internal static string STOSuite {
            get { return ResourceManager.GetString("STOSuite", resourceCulture); }
        }
        
        internal static string SessionNotNull {
            get { return ResourceManager.GetString("SessionNotNull", resourceCulture); }
        }
        
        internal static string TimberlineOffice {
            get { return ResourceManager.GetString("TimberlineOffice", resourceCulture); }
        }
    }
}
