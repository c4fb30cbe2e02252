namespace Sage.MINOVIO.DataConnectionProvider {
    /// <summary>
    ///   A strongly-typed resource class for StringResource.resx: the messages of a failed login.
    /// </summary>
    internal class StringResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Sage.MINOVIO.DataConnectionProvider.StringResource", typeof(StringResource).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }
        
        internal static string AccountDisabled {
            get { return ResourceManager.GetString("AccountDisabled", resourceCulture); }
        }
        
        internal static string AccountLocked {
            get { return ResourceManager.GetString("AccountLocked", resourceCulture); }
        }
        
        internal static string DataFolderAccessError {
            get { return ResourceManager.GetString("DataFolderAccessError", resourceCulture); }
        }
        
        internal static string LoginOrDataFolderAccessError {
            get { return ResourceManager.GetString("LoginOrDataFolderAccessError", resourceCulture); }
        }
        
        internal static string PasswordExpired {
            get { return ResourceManager.GetString("PasswordExpired", resourceCulture); }
        }
        
        internal static string PathForCompanyError {
            get { return ResourceManager.GetString("PathForCompanyError", resourceCulture); }
        }
        
        internal static string SecurityComponentError {
            get { return ResourceManager.GetString("SecurityComponentError", resourceCulture); }
        }
        
        internal static string UsernamePasswordError {
            get { return ResourceManager.GetString("UsernamePasswordError", resourceCulture); }
        }
    }
}
