/*
 * Collects the strings that describe request headers and response codes in the Swagger
 * documentation: the parameter location, its type, the header names, their descriptions and the
 * response code text. Name and Description use the same member names, so a header's name and its
 * description match by identifier.
 */
namespace VelreLor.Mobile.WebAPI.Constants
{
    public static class SwaggerElementConstants
    {
        /// <summary>
        /// Header is the only location defined here, so every parameter described with these
        /// constants goes in a header.
        /// </summary>
        public static class Location
        {
            public const string Header = "header";
        }

        public static class Type
        {
            public const string String = "string";
        }

        public static class Name
        {
            public const string XDatabaseName = "X-DatabaseName";
            /// <summary>
            /// The three file name headers are needed only when named files are on for the matching
            /// PRS, PRT or PRM file.
            /// </summary>
            public const string XPRSFileName = "X-PRSFileName";
            public const string XPRTNewFileName = "X-PRTNewFileName";
            public const string XPRMFileName = "X-PRMFileName";
            /// <summary>
            /// The member is called XUserToken, but the header it names is X-Credentials.
            /// </summary>
            public const string XUserToken = "X-Credentials";
            public const string XDPPKey = "X-DPPKey";
        }

        public static class Description
        {
            public const string XDatabaseName = "The name of the company data folder.";
            public const string XPRSFileName = "The name of the PRS file. Must be entered if named files are on for PRS.";
            public const string XPRTNewFileName = "The name of the New PRT file. Must be entered if named files are on for PRT.";
            public const string XPRMFileName = "The name of the PRM file. Must be entered if named files are on for PRM.";
            public const string XUserToken = "The user credentials token.";
            public const string XDPPKey = "The license key provided for access to this API.";
        }

        /// <summary>
        /// Text for the 401, 403, 500 and 400 responses, matched by HTTP status name.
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
