namespace VelreLor.AccountingCore.Enums.AB
{
    /// <summary>
    /// AB address type.
    /// </summary>
    public enum AddressTypeEnum
    {
        /// <summary>
        /// PersonBusinessAdd is value 5 and is the only address type tied to a person.
        /// </summary>
        Street = 1,
        Shipping = 2,
        Remittance = 3,
        Other = 4,
        PersonBusinessAdd = 5,
    }
}
