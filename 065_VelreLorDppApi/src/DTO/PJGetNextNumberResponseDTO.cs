namespace VelreLor.DppApi.DTO
{
    /// <summary>
    /// The response from a PJGetNextNumber call.
    /// This is sent back to the client.
    /// </summary>
    public class PJGetNextNumberResponseDTO
    {
        /// <summary>
        /// The new number
        /// </summary>
        public string NextNumber { get; set; }

        /// <summary>
        /// The index of the PJJob in the company database
        /// </summary>
        public long PjJob { get; set; }
    }
}
