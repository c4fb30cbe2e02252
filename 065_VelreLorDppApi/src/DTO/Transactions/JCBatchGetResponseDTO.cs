namespace VelreLor.DppApi.DTO.Transactions
{
    /// <summary>
    /// Get response for a Job Cost Batch
    /// </summary>
    public class JCBatchGetResponseDTO
    {
        /// <summary>
        /// Total batch amount
        /// </summary>
        public double Amount { get; set; }

        /// <summary>
        /// The total amount of the batch that has already been post
        /// </summary>
        public double AmountPosted { get; set; }

        /// <summary>
        /// Application in which the batch originated
        /// </summary>
        public string ApplicationOfOrigin { get; set; }

        /// <summary>
        /// Description of the batch.
        /// </summary>
        public string BatchDescription { get; set; }

        /// <summary>
        /// User-defined batch name which defines the batch
        /// </summary>
        public string Batch { get; set; }

        /// <summary>
        /// Credit amount of batch.
        /// </summary>
        public double CreditAmount { get; set; }

        /// <summary>
        /// The credit amount that has been posted (debits and credits balanced)
        /// </summary>
        public double CreditAmountPosted { get; set; }

        /// <summary>
        /// Date that the transactions in the batch occurred
        /// </summary>
        public string Date { get; set; }

        /// <summary>
        /// Debit amount of batch.
        /// </summary>
        public double DebitAmount { get; set; }

        /// <summary>
        /// The debit amount that has been posted (debits and credits balanced)
        /// </summary>
        public double DebitAmountPosted { get; set; }

        /// <summary>
        /// The batch's source in Sage 300
        /// </summary>
        public short Source { get; set; }

        /// <summary>
        /// Description of the source in Sage 300
        /// </summary>
        public string SourceDescription { get; set; }

        /// <summary>
        /// Number of transactions in the batch
        /// </summary>
        public long TransactionCount { get; set; }

        /// <summary>
        /// Number of transactions posted in the batch
        /// (both debits and credits have been posted)
        /// </summary>
        public long TransactionPostedCount { get; set; }
    }
}
