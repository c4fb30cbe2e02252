namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The type of a change request price line, as NumberDescriptionHelper.ChangeRequestItemType describes it; 0 is unset.
    /// </summary>
    public enum ChangeRequestItemType
    {
        Invalid = 0,
        RegularItem = 1,
        SubTotal = 2
    }
}
