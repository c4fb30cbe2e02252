/*
 * Holds shared constants and fixed lookup tables for license handling: short string keys, day and
 * year counts, a date format and several lists of license ids. LicenseDescriptors pairs each id
 * with a display name. The other lists name groups by id alone. The mobile and activation-only ids
 * all appear in LicenseDescriptors, but of the support tool ids only TC does. MC sits in both the
 * legacy and activation-only lists, and TC in both the legacy and support tool lists. Each
 * collection is built once in a static initializer and wrapped read-only, so all callers share one
 * instance and cannot add or remove items through it.
 */
namespace VelreLor.LicenseAdmin.Core
{
    #region using statements

    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using VelreLor.LicenseAdmin.Core.Entities;

    #endregion

    /// <summary>
    /// This static class defines all commonly used definitions.
    /// </summary>
    public static class CommonDefs
    {
        /// <summary>
        /// Being public const, this and the other constants here are copied into every calling
        /// assembly at compile time, so changing a value means rebuilding those assemblies too.
        /// This one holds a year count of 1.
        /// </summary>
        public const int MAX_UPDATE_SPAN_YEARS = 1;

        /// <summary>
        /// The support code valid days.
        /// </summary>
        public const int SUPPORT_CODE_VALID_DAYS = 1;

        /// <summary>
        /// A day count of 30, set independently of the one-day SUPPORT_CODE_VALID_DAYS above.
        /// </summary>
        public const int GRACE_PERIOD_DAYS = 30;

        // register name size (Fusion Registration size)
        public const int FUSION_REG_NAME_SIZE = 40;

        /// <summary>
        /// This and the two keys below are three-letter string constants. A caller matching them
        /// against other text must use the same spelling and case unless it compares
        /// case-insensitively.
        /// </summary>
        public const string MACHINE_ID = "MID";

        /// <summary>
        /// The service plan expiration.
        /// </summary>
        public const string SERVICE_PLAN_EXPIRATION = "SPE";

        /// <summary>
        /// The product id.
        /// </summary>
        public const string PRODUCT_ID = "STO";

        /// <summary>
        /// The default version.
        /// </summary>
        public const string DEFAULT_VERSION = "1.0";

        /// <summary>
        /// The test client id.
        /// </summary>
        public const string TEST_CLIENT_ID = "12121212";

        /// <summary>
        /// The test registration name.
        /// </summary>
        public const string TEST_REGISTRATION_NAME = "BATS INCORPORATED";

        /// <summary>
        /// The short date format.
        /// </summary>
        public const string SHORT_DATE_FORMAT_EXACT = "MM/dd/yyyy";

        /// <summary>
        /// The log source name.
        /// </summary>
        public const string LOG_SOURCE_NAME = "";

        /// <summary>
        /// Contains license descriptors for all licensed apps.
        /// </summary>
        public static IEnumerable<LicenseDescriptor> LicenseDescriptors { get; } = new ReadOnlyCollection<LicenseDescriptor>(
                    new List<LicenseDescriptor>
                        {
                            new LicenseDescriptor("AP", "Accounts Payable"),
                            new LicenseDescriptor("AR", "Accounts Receivable"),
                            new LicenseDescriptor("RE", "Advanced Retail"),
                            new LicenseDescriptor("APIL", "API Lookups"),
                            new LicenseDescriptor("BL", "Billing"),
                            new LicenseDescriptor("EQ", "Equipment Cost"),
                            new LicenseDescriptor("GL", "General Ledger"),
                            new LicenseDescriptor("IA", "Information Assistant"),
                            new LicenseDescriptor("ID", "Inquiry Designer"),
                            new LicenseDescriptor("IV", "Inventory"),
                            new LicenseDescriptor("JC", "Job Cost"),
                            new LicenseDescriptor("MC", "MICR Check Printing"),
                            new LicenseDescriptor("MD", "Mobile Dashboard Designer"),
                            new LicenseDescriptor("BI", "Mobile Dashboard Viewer"),
                            new LicenseDescriptor("MP", "Mobile Projects"),
                            new LicenseDescriptor("MR", "Mobile Reports"),
                            new LicenseDescriptor("PR", "Payroll"),
                            new LicenseDescriptor("PRT", "PR Time Entry"),
                            new LicenseDescriptor("PJ", "Project Management"),
                            new LicenseDescriptor("PM", "Property Management"),
                            new LicenseDescriptor("PO", "Purchasing"),
                            new LicenseDescriptor("RT", "Remote Time Entry"),
                            new LicenseDescriptor("TR", "Report Designer"),
                            new LicenseDescriptor("SM", "Service Management"),
                            new LicenseDescriptor("SN", "SM - Inventory Control"),
                            new LicenseDescriptor("SA", "SM - Service Agreements"),
                            new LicenseDescriptor("SS", "SM - Service Messaging"),
                            new LicenseDescriptor("SP", "SM - Service Purchasing"),
                            new LicenseDescriptor("TC", "Solvinor Convert")
                        });

        /// <summary>
        /// Contains the license ids for all mobile apps.
        /// </summary>
        public static IEnumerable<string> MobileLicenseIds { get; } = new ReadOnlyCollection<string>(
                    new List<string>
                        {
                            "MD",
                            "BI",
                            "MP",
                            "MR"
                        });

        /// <summary>
        /// Contains the license ids for activation only licenses.
        /// </summary>
        public static IEnumerable<string> ActivationOnlyLicenseIds { get; } = new ReadOnlyCollection<string>(
                    new List<string>
                        {
                            "MC",
                            "APIL",
                            "PRT"
                        });

        /// <summary>
        /// Contains the license ids for all legacy licensed apps.
        /// These license ids will be needed for the pre/post reg due to
        /// the intermixing of apps of different generations.
        /// </summary>
        public static IEnumerable<string> LegacyLicenseIds { get; } = new ReadOnlyCollection<string>(
                    new List<string>
                        {
                            "AP",
                            "AR",
                            "RE",
                            "BL",
                            "EQ",
                            "GL",
                            "IA",
                            "ID",
                            "IV",
                            "JC",
                            "MC",
                            "PR",
                            "PJ",
                            "PM",
                            "PO",
                            "RT",
                            "TR",
                            "SM",
                            "SN",
                            "SA",
                            "SS",
                            "SP",
                            "TC"
                        });

        /// <summary>
        /// The support tool ids.
        /// </summary>
        public static IEnumerable<string> SupportToolsIds { get; } = new ReadOnlyCollection<string>(
            new List<string>
                {
                    "TD",
                    "PMX",
                    "JCX",
                    "ARX",
                    "APX",
                    "TC"
                });

        /// <summary>
        /// Maps an app id to the single app id it depends on; a key holds one value, so each entry
        /// can name only one prerequisite. Chains must be followed step by step: RE maps to PM and
        /// PM maps to GL, so RE leads to both; likewise MP leads to PJ and then JC. Ids with no
        /// entry, such as AP, make the indexer throw KeyNotFoundException, so TryGetValue or
        /// ContainsKey is the way to test. Assigning through the indexer throws
        /// NotSupportedException because of the read-only wrapper.
        /// </summary>
        public static IDictionary<string, string> AppDependencies { get; } = new ReadOnlyDictionary<string, string>(
            new Dictionary<string, string>
                {
                    ["BL"] = "AR",
                    ["EQ"] = "GL",
                    ["MP"] = "PJ",
                    ["PJ"] = "JC",
                    ["PM"] = "GL",
                    ["RE"] = "PM",
                    ["SA"] = "SM",
                    ["SN"] = "SM",
                    ["SP"] = "SM",
                    ["SS"] = "SM"
                });
    }
}
