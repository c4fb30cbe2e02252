using System;

namespace VelreLor.Accounting.DAL
{
    /// <summary>
    /// Summary description for GLMasterDefs.
    /// </summary>
    public class GLMasterDefs
    {
        #region Data File Subrecord Numbers

        /// <summary>
        /// File GLM Record Number.
        /// </summary>
        public const int AccountRecordNum = 1;

        /// <summary>
        /// SubRecord Number of the Fiscal Controls
        /// </summary>
        public const int GLM_FiscalControlsHeaderNum = 1;

        /// <summary>
        /// SubRecord Number of the LedgerSettings
        /// </summary>
        public const int GLM_LedgerSettingsHeaderNum = 4;

        #endregion //Data File Subrecord & Field Numbers

        #region Field Metadata

        /// <summary>
        /// GLM_ACCOUNT_FIELDS_METADATA
        /// </summary>
        public const string GLM_ACCOUNT_FIELDS_METADATA = "GLM_MASTER_ACCOUNT";
        
        /// <summary>
        /// GLM_BASE_ACCOUNT_FIELDS_METADATA
        /// </summary>
        public const string GLM_BASE_ACCOUNT_FIELDS_METADATA = "GLM_MASTER_BASE_ACCOUNT";
        
        /// <summary>
        /// GLM_PREFIX_A_FIELDS_METADATA
        /// </summary>
        public const string GLM_PREFIX_A_FIELDS_METADATA = "GLM_MASTER_ACCOUNT_PREFIX_A";

        /// <summary>
        /// GLM_PREFIX_AB_FIELDS_METADATA
        /// </summary>
        public const string GLM_PREFIX_AB_FIELDS_METADATA = "GLM_MASTER_ACCOUNT_PREFIX_AB";

        /// <summary>
        /// GLM_PREFIX_ABC_FIELDS_METADATA
        /// </summary>
        public const string GLM_PREFIX_ABC_FIELDS_METADATA = "GLM_MASTER_ACCOUNT_PREFIX_ABC";

        #endregion //Field Metadata
        
        #region Custom Field Defs
        /// <summary>
        /// Account fields header number
        /// </summary>
        public const int GLM_ACCOUNT_CUSTOM_FIELDS = 9;
 
        /// <summary>
        /// Prefix A fields header number
        /// </summary>
        public const int GLM_PREFIX_A_CUSTOM_FIELDS = 10;

        /// <summary>
        /// Prefix AB fields header number
        /// </summary>
        public const int GLM_PREFIX_AB_CUSTOM_FIELDS = 11;

        /// <summary>
        /// Prefix ABC fields header number
        /// </summary>
        public const int GLM_PREFIX_ABC_CUSTOM_FIELDS = 12;

        /// <summary>
        /// Base account fields header number
        /// </summary>
        public const int GLM_BASE_ACCOUNT_CUSTOM_FIELDS = 13;
        #endregion //Custom Field Defs
        
        #region Account Intercompany Status Values
        /// <summary>
        /// Not an intercompany account
        /// </summary>
        public const int NOT_INTERCOMPANY = 1;
        #endregion //Account Intercompany Status Values
        
        #region Account Type Values
        
        #region Assets
        /// <summary>
        /// Undefined
        /// </summary>
        public const int UNDEFINED = 0;
        
        /// <summary>
        /// Current assets
        /// </summary>
        public const int CURRENT_ASSETS = 1;
        
        /// <summary>
        /// Noncurret assets
        /// </summary>
        public const int NONCURRENT_ASSETS = 2;
        #endregion //Assets
        
        #region Liabilities
        /// <summary>
        /// Current liabilities
        /// </summary>
        public const int CURRENT_LIABILITIES = 3;
        
        /// <summary>
        /// Noncurrent liabilities
        /// </summary>
        public const int NONCURRENT_LIABILITIES = 4;
        #endregion //Liabilities
        
        #region Other
        /// <summary>
        /// Equity
        /// </summary>
        public const int EQUITY = 5;
        
        /// <summary>
        /// Retained earnings
        /// </summary>
        public const int RETAINED_EARNINGS = 6;
        #endregion //Other
        
        #region Other
        /// <summary>
        /// Income
        /// </summary>
        public const int INCOME = 7;
        #endregion //Other
        
        #region Costs
        /// <summary>
        /// Cost
        /// </summary>
        public const int COST = 8;
        #endregion //Costs
        
        #region Expenses
        /// <summary>
        /// Expense
        /// </summary>
        public const int EXPENSE = 9;
        
        /// <summary>
        /// Other income
        /// </summary>
        public const int OTHER_INCOME = 10;
        #endregion //Expenses
        
        #region Other
        /// <summary>
        /// Units
        /// </summary>
        public const int UNITS = 11;
        
        /// <summary>
        /// Suspense
        /// </summary>
        public const int SUSPENSE = 12;
        #endregion //Other

        #endregion //Account Type Values

        /// <summary>
        /// Used to identify an undefined fiscal entity.
        /// </summary>
        public const int UNDEFINED_FISCAL_ENTITY = -1;

        /// <summary>
        /// Used to identify the data folder level in a fiscal calendar.
        /// </summary>
        public const int DATA_FOLDER_LEVEL = 0;

        /// <summary>
        /// Number of character in the account number
        /// </summary>
        public const int MAX_ACCOUNT_LENGTH = 28;


    }
}
