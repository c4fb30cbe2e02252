namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// INTERNAL : FOR USE OF THIS ACCOUNTING ASSEMBLY ONLY.
    /// <strong>ALL METHODS ARE SUBJECT TO REGRESSION.</strong>
    /// </summary>
    public interface ICMLastNumber
    {
        /// <summary>
        /// A named counter; the repository reads and writes it through the key as a double.
        /// </summary>
        string Key { get; set; }

        double Value { get; set; }
    }
}
