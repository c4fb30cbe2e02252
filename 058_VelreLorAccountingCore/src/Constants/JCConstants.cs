using System;
using VelreLor.AccountingCore.Enums.JC;

namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// This class is based on MasterJC-MasterSchema-JCConstants-*
    /// </summary>
    public static class JCConstants
    {
        /// <summary>
        /// This class is based on MasterJC-MasterSchema-JCConstants-x100 where x100 is table id
        /// <para>The Schema Definition is <code>MasterJC-MasterSchema-ActiveRecordRowSortOrderKeys-x111</code>
        /// where ActiveRecordRowSortOrderKeys is [100,200,300,400] based on [x100,x200,x300,x400] ,
        /// and x111 is Active Record Sort Order Key Id.</para>
        /// <remarks>These values are worked back into the metadata as Sort Order rows as appropriate. Not colliding with existing id values.</remarks>
        /// </summary>
        public static class JCMRecordRowSortOrderKeys
        {
            /// <summary>
            /// This is the value of the JCM-{x100}-Primary key value to differentiate a specific sortorder.
            /// </summary>
            public const Int32 PrimaryKey = 0;

            /// <summary>
            /// Numbers here are separate index ids for the commitment item table, not ordinals; the
            /// gaps between them are intended.
            /// </summary>
            public static class CommitmentItemTable
            {
                public const Int32 CommitmentItem_Job_Extra_CostCode_Category = 3;
                public const Int32 Commitment_ChangeOrder_CommitmentItem = 4;
                public const Int32 CommitmentItem_By_DocID = 28;
                public const Int32 CommitmentItem_By_CCODIndex_DocID = 29;
                public const Int32 CommitmentItem_By_Job_Commitment = 30;
                public const Int32 CommitmentItem_ChangeOrder_Job_Ex_CostCode_Category_CommitmentItem = 32;
                public const Int32 CommitmentItem_By_Commitment_Job = 38;
            }

            /// <summary>
            /// Key 11 is a secondary index over contract item, job, extra and cost code, while 14
            /// orders by cost code within job and extra.
            /// </summary>
            public static class CostCodeTable
            {
                // Secondary indices.
                public const Int32 Contract_Item_Job_Extra_CostCode = 11;

                public const Int32 CostCode_Job_Extra = 14;
            }

            public static class ExtraTable
            {
                public const Int32 Contract_Extra = 10; //Extra-ActiveRecordRowSortOrderKeys-Contract_Extra 
            }
        }

        /// <summary>
        /// Each member takes its value from JCM_Daily_Entry_Control, so both enums keep the same
        /// numbers (1 to 3) and cast between each other without a mapping table.
        /// </summary>
        public enum JCDailyEntryControlTypes
        {
            RequireDailyEntry = JCM_Daily_Entry_Control.RequireDailyEntry,
            AllowDailyEntry = JCM_Daily_Entry_Control.AllowDailyEntry,
            NoDailyEntry = JCM_Daily_Entry_Control.NoDailyEntry
        }

        /// <summary>
        /// JC maximum text length per specification.
        /// </summary>
        public static class JCValidation
        {
            /// <summary>
            /// Text longer than 200 characters is outside the job cost limit.
            /// </summary>
            public const int MaxLength = 200;
        }
    }
}
