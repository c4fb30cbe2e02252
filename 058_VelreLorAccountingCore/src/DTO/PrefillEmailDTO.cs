namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// Names the record an e-mail is prefilled from: its type (such as "RFI") and its index.
    /// </summary>
    public class PrefillEmailDTO
    {
        public double EntityId { get; set; }

        public string EntityType { get; set; }
    }
}
