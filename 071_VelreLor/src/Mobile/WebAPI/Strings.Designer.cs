// Written from the names its callers read (the Designer file and .resx were not in the tree).
namespace VelreLor.Mobile.WebAPI {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal class Strings {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Strings() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("VelreLor.Mobile.WebAPI.Strings", typeof(Strings).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string ArgumentExceptionFriendlyMessage {
            get {
                return ResourceManager.GetString("ArgumentExceptionFriendlyMessage", resourceCulture);
            }
        }

        internal static string CredentialCreationFailed {
            get {
                return ResourceManager.GetString("CredentialCreationFailed", resourceCulture);
            }
        }

        internal static string ReportSubmitFailed {
            get {
                return ResourceManager.GetString("ReportSubmitFailed", resourceCulture);
            }
        }

        internal static string ReportSubmitSuccess {
            get {
                return ResourceManager.GetString("ReportSubmitSuccess", resourceCulture);
            }
        }

        internal static string UnAuthorizedApplicationAccessFriendlyMessage {
            get {
                return ResourceManager.GetString("UnAuthorizedApplicationAccessFriendlyMessage", resourceCulture);
            }
        }

        internal static string UnexpectedExceptionFriendlyMessage {
            get {
                return ResourceManager.GetString("UnexpectedExceptionFriendlyMessage", resourceCulture);
            }
        }
    }
}
