namespace MelsaLor.Logic
{
    /// <summary>
    /// The page margins of a report's export; their names are the keys of margin errors.
    /// </summary>
    public class MarginSetting
    {
        public decimal TopValue { get; set; }
        public decimal BottomValue { get; set; }
        public decimal LeftValue { get; set; }
        public decimal RightValue { get; set; }
        public decimal HeaderValue { get; set; }
        public decimal FooterValue { get; set; }
    }
}
