/*
 * Extends the partial PJConstants with row sort-order key numbers for document-area tables: change
 * requests and their details, add-ons, change orders, commitment change orders and their details,
 * document contacts, drawings, RFIs and transmittals. Each nested class groups the keys for one
 * table. No number repeats within this class, though the numbers overlap those in
 * PJFRecordRowSortOrderKeys (28 appears in both), so the enclosing class, not the number alone,
 * identifies a key.
 */
namespace VelreLor.AccountingCore.Constants
{
    public static partial class PJConstants
    {
        public static class PJDRecordRowSortOrderKeys
        {
            /// <summary>
            /// 0 is shared by all the nested tables here, and the named keys start at 1.
            /// </summary>
            public const int PrimaryKey = 0;

            /// <summary>
            /// ByJobId (49) and ByJob (50) are distinct keys, as are ByCommitment (40) and
            /// ByCommitmentOnly (74), and none is an alias of another.
            /// </summary>
            public static class PJChangeRequestDetailTable
            {
                public const int ByCostCode = 35;
                public const int ByCategory = 36;
                public const int ByCommitment = 40;
                public const int ByEntry = 43;
                public const int ByJobId = 49;
                public const int ByJob = 50;
                public const int ByChangeRequestIndex = 55;
                public const int ByJobAndContractItem = 59;
                public const int ByJobAndVendorAndCommitment = 73;
                public const int ByCommitmentOnly = 74;
                public const int ByContractAndContractItem = 78;
            }

            /// <summary>
            /// There are fifteen change request keys between 31 and 64, with gaps; ByJobAndStatus
            /// (57) and ByStatusAndJob (58) are separate keys.
            /// </summary>
            public static class PJChangeRequestTable
            {
                public const int ByJobAndSortNumberAndSequence = 31;
                public const int ByJobAndReason = 32;
                public const int ByJobAndSourceType = 33;
                public const int ByJobAndSpecSection = 34;
                public const int ByJobIdAndNumber = 41;
                public const int ByChangeOrder = 46;
                public const int ByJobId = 47;
                public const int ByJob = 48;
                public const int ByJobAndNumberAndId = 53;
                public const int ByJobAndSequence = 54;
                public const int ByJobAndSortNumberAndId = 56;
                public const int ByJobAndStatus = 57;
                public const int ByStatusAndJob = 58;
                public const int ByJobAndChangeOrder = 62;
                public const int ByJobAndRFI = 64;
            }

            /// <summary>
            /// These keys are declared out of numeric order, 52 and then 38; declaration order has
            /// no effect on the values.
            /// </summary>
            public static class PJDAddOnTable
            {
                public const int ByJobIndex = 52;
                public const int ByChangeReuqestIndex = 38;
            }

            public static class PJDChangeOrder
            {
                public const int ChangeOrder_By_Job = 39;
                public const int ChangeOrder_By_JobId = 42;
                public const int ChangeOrder_By_Job_NumberSort = 44;
                public const int ChangeOrder_By_Job_Number = 45;
                public const int ChangeOrder_By_Job_Status_Number = 60;
                public const int ChangeOrder_By_Status_Job_Number = 61;
            }

            /// <summary>
            /// This is distinct from the PJConstants.PJDCommitmentChangeOrder class that holds the
            /// table name, and it holds only key 65.
            /// </summary>
            public static class PJDCommitmentChangeOrder
            {
                public const int CommitmentCO_By_CommitmentIndex = 65;
            }

            /// <summary>
            /// Six consecutive keys, 67 through 72.
            /// </summary>
            public static class PJDCommitmentChangeOrderDetail
            {
                public const int CommitmentDetail_Commitment_CommitmentItem = 67;
                public const int CommitmentCODetail_By_ChangeRequestIndex = 68;
                public const int CommitmentDetail_ChangeRequestDetailIndex = 69;
                public const int CommitmentCODetail_By_CCO = 70;
                public const int CommitmentDetail_Job_Extra_CostCode_Category = 71;
                public const int CommitmentDetail_ChangeOrderIndex_CommitmentDetailIndex = 72;
            }

            /// <summary>
            /// Type (76) and FieldReportID (77) sit well above the other document contact keys,
            /// which run from 1 to 28.
            /// </summary>
            public static class PJDocumentContactTable
            {
                public const int DocumentIndex_ContactId = 1;
                public const int Job = 8;
                public const int Type_ContactId = 9;
                public const int ContactId = 10;
                public const int MeetingMinutes = 18;
                public const int MeetingMinutes_Item = 19;
                public const int Job_ContactId = 27;
                public const int MeetingMinutes_Attendee = 28;
                public const int Type = 76;
                public const int FieldReportID = 77;
            }

            public static class PJDrawingRecordTable
            {
                public const int GetDrawingByJobId = 29;
            }

            /// <summary>
            /// The RFI and transmittal tables each have one key, 4 and 6.
            /// </summary>
            public static class PJRFITable
            {
                public const int ByJobAndNumber = 4;
            }

            public static class PJTransmittalTable
            {
                public const int ByJobAndNumber = 6;
            }
        }

    }
}
