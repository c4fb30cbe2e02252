/*
 * Holds numeric country codes as static int fields of a struct, read by name.
 */
namespace VelreLor.AcctgInfrastructure.Constants
{
    public static class ApplicationConstants
    {
        /// <summary>
        /// Country code constants
        /// </summary>
        public struct CountryCodes
        {
            /// <summary>
            /// Current valid country code settings
            /// </summary>
            public static int NONE = 0;
            public static int UNITED_STATES = 1;
            /// <summary>
            /// CANADA_ENGLISH is initialized from UNITED_STATES, so both equal 1 and a comparison
            /// cannot tell them apart.
            /// </summary>
            public static int CANADA_ENGLISH = CountryCodes.UNITED_STATES;
            public static int CANADA_FRENCH = 2;
            public static int FRANCE = 33;
            public static int UNITED_KINGDOM = 44;
            public static int MEXICO = 52;
            public static int AUSTRALIA = 61;
            public static int NEW_ZEALAND = 64;
        }
    }
}
