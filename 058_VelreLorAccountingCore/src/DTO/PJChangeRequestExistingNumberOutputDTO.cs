namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// DTO for response when requesting if CR number exists.
    /// </summary>
    public class PJChangeRequestExistingNumberOutputDTO
    {
        /// <summary>
        /// Exists flag to check if number is already used.
        /// </summary>
        public bool Exist { get; set; }

        /// <summary>
        /// Change request number response message.
        /// </summary>
        public string Message { get; set; }
    }
}
