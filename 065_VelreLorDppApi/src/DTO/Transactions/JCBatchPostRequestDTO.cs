namespace VelreLor.DppApi.DTO.Transactions
{
    /// <summary>
    /// Required information needed to get an Job Cost Batch
    /// </summary>
    public class JCBatchPostRequestDTO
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
    }
}
