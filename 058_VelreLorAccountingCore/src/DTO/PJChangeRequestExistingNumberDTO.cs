namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// DTO for PJChangeRequestExistingNumber service to get change request by number.
    /// </summary>
    public class PJChangeRequestExistingNumberDTO
    {
        /// <summary>
        /// Change request index value.
        /// </summary>
        public decimal ChangeRequestIndex { get; set; }

        /// <summary>
        /// Job value.
        /// </summary>
        public string Job { get; set; }

        /// <summary>
        /// Change request number for checking existence.
        /// </summary>
        public string ChangeRequestNumber { get; set; }
    }
}
