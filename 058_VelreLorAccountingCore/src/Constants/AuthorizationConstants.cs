/*
 * Holds the string names used in resource authorization, split into license names under DppLicense
 * and task names under Task. Every value is a const, so it is baked into the assemblies that use
 * it, and a change takes effect only after they are rebuilt. Task names follow a "prefix > name"
 * shape, and one entry is a format string rather than a finished name.
 */
namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// Constants for resource authorization. Resource authorization determines if a user can read, add, update, or delete a resource.
    /// </summary>
    public static class AuthorizationConstants
    {
        /// <summary>
        /// License names vary in spelling, some with spaces and some as single run-together words,
        /// so lookups must use the exact text.
        /// </summary>
        public static class DppLicense
        {
            public const string PRTimeEntry = "Payroll Time Entry";
            public const string PRLookUps = "Payroll Lookups";
            public const string JCLookUps = "JobCost Lookups";
            public const string EQLookUps = "Equipment Lookups";
            public const string PJFieldReports = "DPPProjectManagementFieldReportsEntry";
            public const string PJChangeRequests = "DPPProjectManagementChangeRequestsEntry";
            public const string PJRFI = "DPPProjectManagementRFIEntry";
            public const string SageInternal = "SageInternal";
        }

        /// <summary>
        /// A match depends on the full text, including the space on each side of the "&gt;"
        /// separator.
        /// </summary>
        public static class Task
        {
            // Standard tasks
            public const string ApiPayrollAddCostCode = "AI > Add Cost Code";
            public const string ApiPayrollEnterTime = "AI > Enter Time";

            public const string MobileProjects = "MP > Mobile Projects";
            public const string JobCostCommitmentsByCC = "XXXXXXXXXXXXXXXXX";

            public const string JCSetupExtras = "MP > Extras";

            public const string JCPost = "JC > Post Entries";

            public const string FieldReports = "MP > Field Reports";
            public const string FieldReportsFinalize = "MP > Finalize Field Reports";
            public const string FieldReportsSendTimeToPayroll = "MP > Send Time to Payroll";

            public const string RequestForInformation = "MP > RFIs";
            public const string RFIDelete = "MP > Delete RFI";

            public const string AddressBookQuickAddContact = "MB > Quick Add Contact";

            public const string ChangeRequests = "PJ > Change Requests";
            public const string ChangeRequestsEdit = "PJ > Allow Editing of Approved Change Requests";

            public const string Reports = "MI > Reports";
            public const string ReportManager = "MI > Report Manager";
            /// <summary>
            /// Holds a {0} format item, so it is a template rather than a task name. string.Format
            /// with "12" yields "MI &gt; Report-12", while the raw value only matches a literal "MI
            /// &gt; Report-{0}".
            /// </summary>
            public const string Report = "MI > Report-{0}";

            public const string EnterTime = "MP > Enter Time";

            public const string MobileCommitmentCOs = "MP > Commitment COs";
            public const string MobileCommitmentCOReviseCommitment = "MP > Revise Commitment";
            public const string MobileCommitmentCOReleaseToAccounting = "MP > Release Commitment COs to Accounting";

            public const string MobileContractControl = "MP > Contract Control";
            public const string MobileContractControlCO = "MP > Contract Control Change Orders";
            public const string MobileContractControlCOReleaseToAcct = "MP > Contract Control Release Change Orders to Accounting";
            public const string MobileContractControlCOReviseContractAmt = "MP > Contract Control Revise Contract Amount";

            public const string QuickAddContractItem = "MP > Quick Add Contract Item";

        }
    }
}
