/*
 * Carries change-management data: a list of ChgMgmtActivity entries plus string and flag fields
 * for posting, raw names and an added cost code category. ChgMgmtActivity describes one change
 * against a job (extra, cost code, category) and a contract item. It carries units, unit cost,
 * amount, reference strings and its own warning container.
 */
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Models
{
    public class ChangeManagement
    {
        /// <summary>
        /// Not initialized, so it is null until a caller assigns a list.
        /// </summary>
        public IList<ChgMgmtActivity> ChgMgmtActivities;

        public string JCPostError;
        public string JCPostJournalPath;

        public string NewJCTRawName
        {
            get;
            set;
        }

        public string CurrentJCTRawName
        {
            get;
            set;
        }

        public bool PostActivity
        {
            get;
            set;
        }

        public bool JCCostCodeCategoryAdded;
    }

    public class ChgMgmtActivity
    {
        /// <summary>
        /// Values are explicit and not contiguous. A stored integer maps to a name only if it is
        /// one of these six numbers; 4, for example, has none.
        /// </summary>
        public enum ActivityTypeEnum
        {
            PendingEstimateChange = 2,
            ApprovedEstimateChange = 3,

            PendingScheduleValueChange = 25,
            ApprovedScheduleValueChange = 26,

            PendingScheduleValueChange2 = 33,
            PendingScheduleValueChange3 = 34
        }

        /// <summary>
        /// Numbering starts at 1, so the default value 0 of ContractPriceType matches no named
        /// member.
        /// </summary>
        public enum ContractPriceTypeEnum
        {
            Total = 1,
            Labor = 2,
            Material = 3,
            Subcontract = 4,
            Equipment = 5,
            Overhead = 6,
            Other = 7
        }

        public string Job
        {
            get;
            set;
        }

        public string Extra
        {
            get;
            set;
        }

        public string CostCode
        {
            get;
            set;
        }

        public string Category
        {
            get;
            set;
        }

        public ActivityTypeEnum ActivityType
        {
            get;
            set;
        }

        public DateTime? TransactionDate
        {
            get;
            set;
        }

        public string Description
        {
            get;
            set;
        }

        public string Contract
        {
            get;
            set;
        }

        public string ContractItem
        {
            get;
            set;
        }

        public ContractPriceTypeEnum ContractPriceType
        {
            get;
            set;
        }

        public double Units
        {
            get;
            set;
        }

        public double UnitCost
        {
            get;
            set;
        }

        /// <summary>
        /// Amount is not computed from Units and UnitCost; the three values are set independently.
        /// </summary>
        public double Amount
        {
            get;
            set;
        }

        public string ChangeMgmtURL;
        public string ChangeMgmtRef1;
        public string ChangeMgmtRef2;

        /// <summary>
        /// Each activity gets its own container when created, so WarningsAndInformation is never
        /// null unless reassigned.
        /// </summary>
        public MessageContainer WarningsAndInformation = new MessageContainer();
    }
}
