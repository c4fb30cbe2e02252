/*
 * Bundles a JCBatch entity with a transaction run, sequence and line number. Run and sequence are
 * unsigned, while LineNumber is signed.
 */
#pragma warning disable 1591

namespace VelreLor.AccountingCore.DTO
{
    using Entities;
    using System;

    public partial class JCBatchDataDTO 
    {
        public JCBatch Batch { get; set; }
        public UInt32 TransactionRun { get; set; }
        public UInt32 TransactionSequence { get; set; }
        public Int32 LineNumber { get; set; }
    }
}
#pragma warning restore 1591
