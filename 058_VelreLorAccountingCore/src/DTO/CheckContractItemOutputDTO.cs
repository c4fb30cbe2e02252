namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// Represent response contain message and exist flag.
    /// </summary>
    public class CheckContractItemOutputDTO
    {
        /// <summary>
        /// Exist flag for checked contract item.
        /// </summary>
        public bool Exist { get; set; }

        /// <summary>
        /// Message about contract item.
        /// </summary>
        public string Message { get; set; }
    }
}
