namespace Sage.Logging
{
    /// <summary>
    /// Defines classes for table and property names
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Constants used for the LLOG database table
        /// </summary>
        public static class LogTable
        {
            /// <summary>
            /// LLOGID Field
            /// </summary>
            public static string LogId { get { return "LLOGID"; } }

            /// <summary>
            /// LLOGTYP Field
            /// </summary>
            public static string LogTypeId { get { return "LLOGTYP"; } }

            /// <summary>
            /// LLTYPID Field
            /// </summary>
            public static string LogTypeIdFK { get { return "LLTYPID"; } }

            /// <summary>
            /// LLOGSEV Field
            /// </summary>
            public static string LogSeverityId { get { return "LLOGSEV"; } }

            /// <summary>
            /// LLSEVID Field
            /// </summary>
            public static string LogSeverityIdFK { get { return "LLSEVID"; } }

            /// <summary>
            /// LTASK Field
            /// </summary>
            public static string Task { get { return "LTASK"; } }

            /// <summary>
            /// LMSG Field
            /// </summary>
            public static string Message { get { return "LMSG"; } }

            /// <summary>
            /// LDTLS Field
            /// </summary>
            public static string Details { get { return "LDTLS"; } }

            /// <summary>
            /// LDTLSS Field
            /// </summary>
            public static string DetailsStyleSheetId { get { return "LDTLSS"; } }

            /// <summary>
            /// LCOMPTR Field
            /// </summary>
            public static string ClientMachine { get { return "LCOMPTR"; } }

            /// <summary>
            /// LAPPL Field
            /// </summary>
            public static string ClientApplication { get { return "LAPPL"; } }

            /// <summary>
            /// CreatedOn Field
            /// </summary>
            public static string CreatedOn { get { return "CreatedOn"; } }

            /// <summary>
            /// LCR8DT Field
            /// </summary>
            public static string CreatedDate { get { return "LCR8DT"; } }

            /// <summary>
            /// LCR8TM Field
            /// </summary>
            public static string CreatedTime { get { return "LCR8TM"; } }

            /// <summary>
            /// LPID Field
            /// </summary>
            public static string ProcessId { get { return "LPID"; } }

            /// <summary>
            /// LCR8USR Field
            /// </summary>
            public static string CreatedByUser { get { return "LCR8USR"; } }

            /// <summary>
            /// LWINUSR Field
            /// </summary>
            public static string WindowsUser { get { return "LWINUSR"; } }

            /// <summary>
            /// LDBID Field
            /// </summary>
            public static string DatabaseId { get { return "LDBID"; } }
        }

        /// <summary>
        /// Constants used for the LLTYP database table
        /// </summary>
        public static class LogTypeTable
        {
            /// <summary>
            /// LTID Field (System generated)
            /// </summary>
            public const string LogTypeId = "LTID";

            /// <summary>
            /// LTDESC Field
            /// </summary>
            public const string LogType = "LTDESC";

            /// <summary>
            /// LTACTIV Field
            /// </summary>
            public const string LogActive = "LTACTIV";

            /// <summary>
            /// LTHELP Field
            /// </summary>
            public const string HelpString = "LTHELP";

            /// <summary>
            /// LTCANBE Field
            /// </summary>
            public static string LogCanBeDisabled { get { return "LTCANBE"; } }

            /// <summary>
            /// LTSHWUI Field
            /// </summary>
            public static string ShowInUI { get { return "LTSHWUI"; } }
        }

        /// <summary>
        /// Constants used for the LSEVS database table
        /// </summary>
        public static class LogSeverityTable
        {
            /// <summary>
            /// LogSeverityId Field
            /// </summary>
            public static string LogSeverityId { get { return "LogSeverityId"; } }

            /// <summary>
            /// LogSeverity Field
            /// </summary>
            public static string LogSeverity { get { return "LogSeverity"; } }
        }
        /// <summary>
        /// Constants used for the LogDetailsStyleSheet database table
        /// </summary>
        public static class LogDetailsStyleSheetTable
        {
            /// <summary>
            /// LogDetailsStyleSheetId Field
            /// </summary>
            public static string LogDetailsStyleSheetId { get { return "LogDetailsStyleSheetId"; } }

            /// <summary>
            /// Description Field
            /// </summary>
            public static string Description { get { return "Description"; } }

            /// <summary>
            /// StyleSheet field
            /// </summary>
            public static string StyleSheet { get { return "StyleSheet"; } }
        }
    }
}
