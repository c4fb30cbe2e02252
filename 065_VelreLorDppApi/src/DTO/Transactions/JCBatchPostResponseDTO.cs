namespace VelreLor.DppApi.DTO.Transactions
{
    /// <summary>
    /// Contains all of the information needed to post an Job Cost Batch.
    /// </summary>
    public class JCBatchPostResponseDTO
    {
        /// <summary>
        /// Application in which the batch originated
        /// </summary>
        public string ApplicationOfOrigin { get; set; }

        /// <summary>
        /// User-defined batch name which defines the batch
        /// </summary>
        public string Batch { get; set; }

        /// <summary>
        /// The batch's source in Sage 300
        /// </summary>
        public short Source { get; set; }

        /// <summary>
        /// If there was an issue posting the batch this
        /// will contain the error code.
        /// </summary>
        public string PostError { get; set; }

        /// <summary>
        /// Path to the journal file that was generated
        /// as a result of the Job Cost Batch post.
        /// </summary>
        public string JournalPath { get; set; }
    }
}
