namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// This is created by reading <code>PJCMDetail-PJCMDetailTable-CMDetailType</code> from the metadata.
    /// </summary>
    public enum PJChangeRequestDetailType : short
    {
        /// <summary>
        /// The underlying type is short, so values must fit in 16 bits.
        /// </summary>
        Amount = 1,
        Subtotal = 2
    }
}
