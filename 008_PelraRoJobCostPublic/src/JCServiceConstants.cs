/*
 * Gathers the string names and integer codes that job cost callers share: a service name, its
 * command names, table and dataset names, and numeric option codes for job setup. Const members
 * are copied into calling assemblies at compile time. The static properties and fields are read at
 * run time instead. Nothing here holds state beyond the two static table-name fields, and no call
 * order applies.
 */
namespace PelraRo.JobCost.Public
{
    public sealed class JCServiceConstants
    {
        public const string JCServiceName = "JC_Entity_Commands";
        public const string JCGLAccounts_GetCommand = "GetJCGLAccounts";
        public const string JCGLAccounts_UpdateCommand = "UpdateJCGLAccounts";

        /// <summary>
        /// Unlike the neighbouring consts, this is a writable static field, so any assignment to it
        /// changes the table name that every caller reads afterwards.
        /// </summary>
        public static string JCGLAccounts_TableName = "JCGLAccounts";

        public const string JCAccountingPeriods_GetCommand = "GetJCAccountingPeriods";
        public const string JCAccountingPeriods_UpdateCommand = "UpdateJCAccountingPeriods";

        public static string JCAccountingPeriods_TableName = "JCAccountingPeriods";

        
        public const string JCCostControls_GetCommand = "GetJCCostControls";
        public const string JCCostControls_UpdateCommand = "UpdateJCCostControls";

        /// <summary>
        /// These command names are plain const strings. PJExists and PJJobExists also feed the
        /// return-parameter properties further down.
        /// </summary>
        public const string PrefillFromPJJob_Command = "PrefillFromPJJob";
        public const string UpdatePJJobFromJCJob_Command = "UpdatePJJobFromJCJob";
        public const string CreateJCM = "CreateJCM";
        public const string OverrideReceivablesJournalsIfARMExists = "OverrideReceivablesJournalsIfARMExists";
        public const string PrefillJCGLAccountsFromConfiguration = "PrefillJCGLAccountsFromConfiguration";
        public const string PJExists = "PJExists";
        public const string PJJobExists = "PJJobExists";

        /// <summary>
        /// Each getter returns a literal on every call, and no value is cached or computed.
        /// </summary>
        public static string DataSetName { get { return "JobDataSet"; } }
        public static string JobTableName { get { return "JCM_MASTER_JOB"; } }        
        public static string ExtraTableName { get { return "JCM_MASTER_EXTRA"; } }

        /// <summary>
        /// Some table names carry a JCM_ or JCT_ prefix and others do not; each property returns
        /// its literal exactly as written.
        /// </summary>
        public static string JobCostCodeTableName { get { return "JCM_MASTER_COST_CODE"; } }
        public static string JobGroupCostCodeTableName { get { return "JobGroupCostCodeTable"; } }
        public static string StandardGroupCostCodeTableName { get { return "StandardGroupCostCodeTable"; } }        
        public static string JobCategoryTableName { get { return "JCM_MASTER_CATEGORY"; } }
        public static string StandardCostCodeTableName { get { return "JCM_MASTER_STANDARD_COST_CODE"; } }
        public static string StandardCategoryTableName { get { return "JCM_MASTER_STANDARD_CATEGORY"; } }
        public static string AllJobsBillingInfoTableName { get { return "AllJobsBillingInfoTable"; } }
        public static string UniqueJobContractLinksTableName { get { return "JobLinkTable"; } }
        public static string UniqueContractJobLinksTableName { get { return "ContractLinkTable"; } }
        public static string TrackingUnitsTableName { get { return "TrackingUnitsTable"; } }
        public static string CostControlTableName { get { return "JCM_MASTER_JC_COST_CONTROLS"; } }
        public static string NewTransactionTableName { get { return "JCT_NEW_TRANSACTION"; } }
        public static string BatchTableName { get { return "JCT_NEW_BATCH"; } }
        
        public static string JobCount { get { return "JobCount"; } }
        public static string CostCodesCount { get { return "CostCodesCount"; } }
        public static string StdCostCodesCount { get { return "StdCostCodesCount"; } }
        public static string StdCostCodesCountByCostCode { get { return "StdCostCodesCountByCostCode"; } }
        public static string StdCategoriesCount { get { return "StdCategoriesCount"; } }


        /// <summary>
        /// Returns the PJExists command string itself, so the return parameter name is tied to the
        /// command name and changes with it.
        /// </summary>
        public static string PJExists_ReturnParam { get { return PJExists; } }
        public static string PJJobExists_ReturnParam { get { return PJJobExists; } }

        
        #region Job Setup
        /// <summary>
        /// Codes start at 1, not 0, so a zero or unset int matches none of these options.
        /// </summary>
        public static int TrackingExtras_NO { get { return 1; } }
        public static int TrackingExtras_YES { get { return 2; } }

        public static int CategoryUsage_AlwaysUse { get { return 1; } }
        public static int CategoryUsage_NeverUse { get { return 2; } }

        /// <summary>
        /// Billing levels run from 1 for job through 5 for cost code level 4. The JobBillingLevel
        /// set below repeats the same numbers, so values from one set compare equal to values from
        /// the other.
        /// </summary>
        public static int JCSettingsBillingLevel_Job { get { return 1; } }
        public static int JCSettingsBillingLevel_CostCodeLevel1 { get { return 2; } }
        public static int JCSettingsBillingLevel_CostCodeLevel2 { get { return 3; } }
        public static int JCSettingsBillingLevel_CostCodeLevel3 { get { return 4; } }
        public static int JCSettingsBillingLevel_CostCodeLevel4 { get { return 5; } }
        public static int JobBillingMethod_UseQuickBill { get { return 1; } }
        public static int JobBillingMethod_UseContracts { get { return 2; } }
        public static int JobBillingLevel_Job { get { return 1; } }
        public static int JobBillingLevel_CostCodeLevel1 { get { return 2; } }
        public static int JobBillingLevel_CostCodeLevel2 { get { return 3; } }
        public static int JobBillingLevel_CostCodeLevel3 { get { return 4; } }
        public static int JobBillingLevel_CostCodeLevel4 { get { return 5; } }
        /// <summary>
        /// These have the same values as TrackingExtras_NO and TrackingExtras_YES: 1 for no and 2
        /// for yes.
        /// </summary>
        public static int JobTrackingExtras_NO { get { return 1; } }
        public static int JobTrackingExtras_YES { get { return 2; } }
        /// <summary>
        /// GL retrieval methods are numbered 1 through 5, with 5 meaning use the hierarchy.
        /// </summary>
        public static int GLRetrievalMethod_RetrieveByJob { get { return 1; } }
        public static int GLRetrievalMethod_RetrieveCostCode { get { return 2; } }
        public static int GLRetrievalMethod_RetrieveByCategory { get { return 3; } }
        public static int GLRetrievalMethod_RetrieveDefault { get { return 4; } }
		public static int GLRetrievalMethod_UseHierarchy { get { return 5; } }
        #endregion

        /// <summary>
        /// The private constructor, together with sealed, leaves the class usable only through its
        /// static members.
        /// </summary>
        private JCServiceConstants()
        {
        }
    }
}
