using System;

namespace VelreLor.Accounting.DAL
{
    /// <summary>
    /// Data access definitions for the JCT Master data folder
    /// </summary>
    public class JCTransactionDefs
    {
        #region Data File Subrecord Numbers

        /// <summary>
        /// General JC properties sub-record number
        /// </summary>
        public const int GeneralHeaderNum = 1;

        /// <summary>
        /// JC Transaction subrecord number
        /// </summary>
        public const int JCTransactionRecordNum = 1;

        /// <summary>
        /// JC Transaction batch subrecord number
        /// </summary>
        public const int BatchRecordNum = 2;

        #endregion //Data File Subrecord Numbers
        #region Repository Alternate Keys
        /// <summary>
        /// JCT Transaction File: Alternate key for getting transactions by commitment, item and transaction type
        /// </summary>
        public const int JCT_AltKey_Commitment_Item_TranType = 4;

        #endregion //Repository Alternate Keys

        #region Transaction Type Defs
        /// <summary>
        /// Transaction type: Dollars paid
        /// </summary>
        public const int JCT_TransactionType_DollarsPaid = 15;

        #endregion //Transaction Type Defs

        #region Interface Task Defs
        /// <summary>
        /// Task id of the electronic payment interface
        /// </summary>
        public const short ElectronicPaymentInterfaceTaskID = 3220;

        /// <summary>
        /// Task name of the change management activity interface
        /// </summary>
        public const string ChangeManagementInterfaceTaskName = "Change Management Activity";

        /// <summary>
        /// Task name of the field reports interface
        /// </summary>
        public const string FieldReports = "Field Reports";
        #endregion //Interface Task Defs

        #region Transaction Source Values
        /// <summary>
        /// Source of the batch or the transaction. Index is 1 based.
        /// </summary>
        public enum JCBatchOrTransactionSourceValues
        {
            /// <summary>
            /// Interface (BAQL) transactions; 1
            /// </summary>
            InterfaceTrans = 1,
            /// <summary>
            /// Estimate costs; 2
            /// </summary>
            EnterEstimates = 2,
            /// <summary>
            /// Future release; 3
            /// </summary>
            Item3_Future = 3,
            /// <summary>
            /// Changes to original and revised budget; 4
            /// </summary>
            EnterChangeOrder = 4,
            /// <summary>
            /// Commitment lines, approved change orders; 5
            /// </summary>
            EnterCommitments = 5,
            /// <summary>
            /// Commitment change order lines; 6
            /// </summary>
            EnterCommitmentCO = 6,
            /// <summary>
            /// Project management commitment change order lines; 7
            /// </summary>
            PJCommitmentCO = 7,
            /// <summary>
            /// Miscellaneous costs and adjustments; 8
            /// </summary>
            EnterMiscWorksheet = 8,
            /// <summary>
            /// Bill, purchase order; 9
            /// </summary>
            EnterDirectCosts = 9,
            /// <summary>
            /// Earned costs, retention, invoices; 10
            /// </summary>
            EnterBillings = 10,
            /// <summary>
            /// Draws applied to invoices or job retentions; 11
            /// </summary>
            EnterCashReceipts = 11,
            /// <summary>
            /// General overhead amounts; 12
            /// </summary>
            GenerateOH_Future = 12,
            /// <summary>
            /// Setup new jobs from existing isetup records; 13
            /// </summary>
            JobSetup_Future = 13,
            /// <summary>
            /// Transactions from a CSV file [Import Estimate]; 14
            /// </summary>
            ImportEstimate = 14,
            /// <summary>
            /// Transactions from a CSV file [Import AR]; 15
            /// </summary>
            ImportAR = 15,
            /// <summary>
            /// Transactions from a CSV file [Import Commitment]; 16
            /// </summary>
            ImportCommitment = 16,
            /// <summary>
            /// Transactions from a CSV file [Import Direct Costs]; 17
            /// </summary>
            ImportDirectCosts = 17,
            /// <summary>
            /// Copy job task; 18
            /// </summary>
            CopyJob = 18,
            /// <summary>
            /// Total change amount 19
            /// </summary>
            ChangeEntries = 19,
            /// <summary>
            /// Change Management; 20
            /// </summary>
            ChangeManagement = 20,
            /// <summary>
            /// Change Management Activity Integration; 21
            /// </summary>
            ChangeMgmtActivity = 21,
        }
        #endregion //Transaction Source Values
    }
}
