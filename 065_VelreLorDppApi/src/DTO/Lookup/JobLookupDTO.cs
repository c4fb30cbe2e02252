namespace VelreLor.DppApi.DTO.Lookup
{
    /// <summary>
    /// Pairs a job identifier with its record index.
    /// </summary>
    public class JobLookupDTO
    {
        /// <summary>
        /// The result of a user-entered identifier
        /// </summary>
        public string Job { get; set; }

        /// <summary>
        /// The record number of the corresponding identifer.
        /// </summary>
        public long JobIndex { get; set; }
    }
}
