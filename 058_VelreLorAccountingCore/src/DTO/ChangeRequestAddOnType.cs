namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The type of a change request add-on, as NumberDescriptionHelper.ChangeRequestAddOnType describes it (percentage, amount, subtotal).
    /// </summary>
    public enum ChangeRequestAddOnType
    {
        Percentage = 1,
        Cost = 2,
        SubTotal = 3
    }
}
