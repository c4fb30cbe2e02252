/*
 * Holds string constants for documenting request headers and response codes, grouped by the
 * SwaggerElementAttribute property each one fills. Header names and their descriptions are paired
 * by matching member names across the Name and Description classes. The location and type values
 * equal the attribute's constructor defaults.
 */
namespace VelreLor.DppApi.Constants
{
    /// <summary>
	/// Swagger element constants.
	/// </summary>
	public static class SwaggerElementConstants
    {
        public static class Name
        {
            /// <summary>
            /// SagePermissionAttribute reads this header to choose the company database to check.
            /// </summary>
            public const string XDatabaseName = "X-DatabaseName";
            public const string XPRSFileName = "X-PRSFileName";
            public const string XPRTNewFileName = "X-PRTNewFileName";
            public const string XJCTNewFileName = "X-JCTNewFileName";
            public const string XJCTCurrentFileName = "X-JCTCurrentFileName";
            public const string XPRMFileName = "X-PRMFileName";
            /// <summary>
            /// The member is called XUserToken, but its value is the header both authorization
            /// attributes read the credentials token from.
            /// </summary>
            public const string XUserToken = "X-Credentials";
            public const string XDPPKey = "X-DPPKey";
        }

        public static class Location
        {
            /// <summary>
            /// This equals the default location in SwaggerElementAttribute's constructor.
            /// </summary>
            public const string Header = "header";
        }

        public static class Type
        {
            /// <summary>
            /// This equals the default type in SwaggerElementAttribute's constructor.
            /// </summary>
            public const string String = "string";
        }

        public static class Description
        {
            public const string XDatabaseName = "The name of the company data folder.";
            public const string XPRSFileName = "The name of the PRS file. Must be entered if named files are on for PRS.";
            public const string XPRTNewFileName = "The name of the New PRT file. Must be entered if named files are on for PRT.";
            public const string XJCTNewFileName = "The name of the New JCT file. Optionally used if named files are on for JCT.";
            public const string XJCTCurrentFileName = "The name of the Current JCT file. Optionally used if named files are on for JCT.";
            public const string XPRMFileName = "The name of the PRM file. Must be entered if named files are on for PRM.";
            public const string XUserToken = "The user credentials token.";
            public const string XDPPKey = "The license key provided for access to this API.";
        }

        /// <summary>
        /// These are fixed response texts, separate from the exception messages the attributes
        /// build at run time.
        /// </summary>
        public static class ResponseCodeDescription
        {
            public const string Unauthorized = "The user authentication failed";
            public const string Forbidden = "The user is not licensed/permitted";
            public const string InternalServerError = "The server encountered an unexpected condition which prevented it from fulfilling the request.";
            public const string BadRequest = "The request validation has failed";
        }
    }
}
