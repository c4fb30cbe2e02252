/*
 * Fixed English texts for error responses and parameter documentation; as constants they can be
 * used in attribute arguments but are not looked up per culture.
 */
namespace VelreLor.DppApi.Resources
{
    /// <summary>
    /// Texts of the API documentation and its error responses (constants, as the attributes that show them need).
    /// </summary>
    public static class DppApiResources
    {
        /// <summary>
        /// Texts for failed authentication, an invalid licence, an unexpected server error and
        /// failed validation.
        /// </summary>
        public const string DppApiAuthenticationFailed = "The user authentication failed";
        public const string DppApiLicenseNotValid = "The user is not licensed/permitted";
        public const string DppApiResourceUnhandledException = "The server encountered an unexpected condition which prevented it from fulfilling the request.";
        public const string DppApiResourceValidationFailed = "The request failed validation.";
        /// <summary>
        /// Descriptions of the company data folder, credentials token and licence key parameters.
        /// </summary>
        public const string DppApiDocumentationCompanyDataFolder = "The name of the company data folder.";
        public const string DppApiDocumentationCredentials = "The user credentials token.";
        public const string DppApiDocumentationLicense = "The license key provided for access to this API.";
        /// <summary>
        /// Each file-name parameter is required only when named files are on for that file type.
        /// </summary>
        public const string DppApiDocumentationPRMFileName = "The name of the PRM file. Must be entered if named files are on for PRM.";
        public const string DppApiDocumentationPRSFileName = "The name of the PRS file. Must be entered if named files are on for PRS.";
        public const string DppApiDocumentationPRTNewFileName = "The name of the New PRT file. Must be entered if named files are on for PRT.";
    }
}
