/*
 * Holds the fixed strings and numbers that name the general ledger's commands, data set, tables,
 * fields and codes. It has no instances and no logic, so callers only read its members. Command
 * and table names are `const` strings, so their values are built into the calling code when it
 * compiles. The other names and the numeric codes are read at run time, as static fields or as
 * get-only properties that return a literal.
 */
namespace PelraRo.GeneralLedger.Public
{
    /// <summary>
    /// Sealed, with a private constructor, so the class can't be created or subclassed and serves
    /// only to group static members.
    /// </summary>
    public sealed class GLServiceConstants
    {
        /// <summary>
        /// Numbering starts at 1, so `default(FiscalEntityEnum)`, which is 0, matches neither named
        /// member.
        /// </summary>
        public enum FiscalEntityEnum
        {
            DataFolder = 1,
            Prefix = 2,

        }

        /// <summary>
        /// Grouping name kept apart from the individual command strings that follow.
        /// </summary>
        public const string GLServiceName = "GL_Entity_Commands";

        /// <summary>
        /// The GLAccounts command name
        /// </summary>
        public const string GLAccounts_GetCommand = "GetAccounts";

        /// <summary>
        /// The GLCompany command name
        /// </summary>
        public const string GLCompanies_GetCommand = "GetGLCompanies";
        /// <summary>
        /// Most entities have a Get and Update pair. The Update string mirrors the Get one with
        /// "Update" in place of "Get".
        /// </summary>
        public const string GLCompanies_UpdateCommand = "UpdateGLCompanies";

        /// <summary>
        /// The GLDivision command name
        /// </summary>
        public const string GLDivisions_GetCommand = "GetGLDivisions";
        public const string GLDivisions_UpdateCommand = "UpdateGLDivisions";

        /// <summary>
        /// The GLBaseAccounts command name
        /// </summary>
        public const string GLBaseAccounts_GetCommand = "GetGLBaseAccounts";
        public const string GLBaseAccounts_UpdateCommand = "UpdateGLBaseAccounts";

        /// <summary>
        /// The GLFiscalControls command name
        /// </summary>
        public const string GLFiscalControls_GetCommand = "GetFiscalControls";
        /// <summary>
        /// The fiscal control commands have no "GL" in their values, although their constant names
        /// do.
        /// </summary>
        public const string GLFiscalControls_UpdateCommand = "UpdateFiscalControls";
       
        /// <summary>
        /// The GLDefaultAccounts command name
        /// </summary>
        public const string GLDefaultAccounts_GetCommand = "GetGLDefaultAccounts";
        /// <summary>
        /// The value drops "GL" ("UpdateDefaultAccounts"), while the matching Get value keeps it
        /// ("GetGLDefaultAccounts"). Callers have to use the constant, not rebuild the string from
        /// the entity name.
        /// </summary>
        public const string GLDefaultAccounts_UpdateCommand = "UpdateDefaultAccounts";

        /// <summary>
        /// The PrefillGLAccountsFromConfiguration command name
        /// </summary>
        public const string PrefillGLAccountsFromConfiguration = "PrefillGLAccountsFromConfiguration";

        /// <summary>
        /// The CheckBaseAccountIdOpsEnabled command
        /// </summary>
        public const string GLBaseAccountsCountForBaseAccountId = "GLBaseAccountsCountForBaseAccountId";
        /// <summary>
        /// CheckDivisionIdOpsEnabled command
        /// </summary>
        public const string GLDivisionsCountForDivisionId = "GLDivisionsCountForDivisionId";
        /// <summary>
        /// CheckCompanyIdOpsEnabled command
        /// </summary>
        public const string GLCompaniesCountForCompanyId = "GLCompaniesCountForCompanyId";
        /// <summary>
        /// CloseAllPriorPeriods command
        /// </summary>
        public const string CloseAllPriorPeriods = "CloseAllPriorPeriods";
        


        /// <summary>
        /// IntercompanyUsage command
        /// </summary>
        public static string IntercompanyUsage = "IntercompanyUsage";
        /// <summary>
        /// One overall conflict count, plus separate count and update commands for prefix A and
        /// prefix B. Each of the five strings is distinct.
        /// </summary>
        public const string GLIntercompanyConflictCount = "GLIntercompanyConflictCount";
        public const string GLPrefixAIntercompanyConflictCount = "GLPrefixAIntercompanyConflictCount";
        public const string GLPrefixBIntercompanyConflictCount = "GLPrefixBIntercompanyConflictCount";
        public const string GLPrefixAIntercompany_UpdateCommand = "GLPrefixAIntercompanyUpdate";
        public const string GLPrefixBIntercompany_UpdateCommand = "GLPrefixBIntercompanyUpdate";


        /// <summary>
        /// Name of the data set that the `*_TableName` tables below belong to.
        /// </summary>
        public const string DataSetName = "GLData";

        /// <summary>
        /// The GLCompany table name
        /// </summary>
        public const string GLCompanies_TableName = "GLCompanies";
        /// <summary>
        /// The GLDivision table name
        /// </summary>
        public const string GLDivisions_TableName = "GLDivisions";
        /// <summary>
        /// The GLBaseAccount table name
        /// </summary>
        public const string GLBaseAccounts_TableName = "GLBaseAccounts";
        /// <summary>
        /// The GLDefaultAccounts table name
        /// </summary>
        public const string GLDefaultAccounts_TableName = "GLDefaultAccounts";
        /// <summary>
        /// The GLDefaultAccounts view name
        /// </summary>
        public const string GLDefaultAccounts_ViewName = "DefaultAccounts";

        /// <summary>
        /// These table names come from a separate set from the `*_TableName` constants above. For
        /// example, `BaseAccountsTableName` returns "BaseAccountsTable", while
        /// `GLBaseAccounts_TableName` is "GLBaseAccounts", so the two can't be swapped.
        /// </summary>
        public static string AccountFormatTableName { get { return "AccountFormat"; } }
        public static string FiscalControlsTableName { get { return "FiscalControls"; } }
        public static string AccountingPeriodTableName { get { return "AccountingPeriodTable"; } }
        public static string IntercompanyAccountsTableName { get { return "IntercompanyAccountsTable"; } }
        public static string BaseAccountsTableName { get { return "BaseAccountsTable"; } }
        public static string AccountsTableName { get { return "AccountsTable"; } }
        public static string JournalsTableName { get { return "JournalsTable"; } }
        public static string PrefixTableName { get { return "PrefixTable"; } }

        /// <summary>
        /// These values mirror the custom field attributes from legacy client side
        /// </summary>
        public static int AccountCustomFieldCode { get { return 9; } }
        /// <summary>
        /// The company, division and base section codes are 1, 2 and 4, separate from the field
        /// code 9 above.
        /// </summary>
        public static int AccountCompanyCustomSectionCode { get { return 1; } }
        public static int AccountDivisionCustomSectionCode { get { return 2; } }
        public static int AccountBaseCustomSectionCode { get { return 4; } }


        /// <summary>
        /// Key names held as static string fields, not constants, with each value equal to its
        /// field name.
        /// </summary>
        public static string FiscalYearEnd = "FiscalYearEnd";
        public static string EntryMonth = "EntryMonth";
        public static string IntercompanyPayableBaseAccount = "IntercompanyPayableBaseAccount";
        public static string IntercompanyReceivableBaseAccount = "IntercompanyReceivableBaseAccount";

        /// <summary>
        /// Base account type codes 11 and 12. The intercompany type codes shown are 1 and 4, and no
        /// members for 2 or 3 are defined here.
        /// </summary>
        public static int BaseAccountTypes_Units { get { return 11; } }
        public static int BaseAccountTypes_Suspense { get { return 12; } }
        public static int BaseAccountIntercompanyType_NotIntercompany { get { return 1; } }
        public static int BaseAccountIntercompanyType_Both { get { return 4; } }
        /// <summary>
        /// These level values, 1 and 2, repeat the company and division section codes numerically,
        /// but they are separate members and may be used in different places.
        /// </summary>
        public static int CompanyLevel { get { return 1; } }
        public static int DivisionLevel { get { return 2; } }

        /// <summary>
        /// Stops instances from being created, so every use of the class goes through its static
        /// members.
        /// </summary>
        private GLServiceConstants()
        {
        }
    }
}
