using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// Sort order keys for the contract (CNC) file; each value must stay distinct from the others
    /// in its table so a key picks exactly one index.
    /// </summary>
    public static class CNConstants
    {
        /// <remarks>These values are worked back into the metadata as Sort Order rows as appropriate.  Not colliding 
        /// with existing id values.</remarks>
        public static class CNCActiveRecordRowSortOrderKeys
        {
            public const int PrimaryKey = 0;

            public static class ContractItemTable
            {
                /// <summary>
                /// Keys inside a table need not be contiguous, so gaps such as 10 to 25 must not be
                /// filled by guessing.
                /// </summary>
                public const int CustomerContractContractItem = 3;
                public const int JobExtraContractContractItem = 4;
                public const int JobContract = 7;
                public const int ContractJob = 8;
                public const int ContractType = 9;
                public const int RowId = 26;
                public const int RowVersion = 27;
            }
        }
    }
}
