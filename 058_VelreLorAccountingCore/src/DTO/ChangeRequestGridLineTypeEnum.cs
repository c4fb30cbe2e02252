namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The type of a change request pricing grid line, numbered as ChangeRequestItemType: a line, or a total-only item.
    /// </summary>
    public enum ChangeRequestGridLineTypeEnum
    {
        Line = ChangeRequestItemType.RegularItem,
        TotalOnlyItem = ChangeRequestItemType.SubTotal
    }
}
