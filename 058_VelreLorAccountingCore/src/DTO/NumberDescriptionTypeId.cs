using VelreLor.AccountingCore.Constants;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The custom description list numbers of the change request lists, as CustomDescriptionCodeStringConstants numbers them.
    /// </summary>
    public enum NumberDescriptionTypeId
    {
        CRMiscList = CustomDescriptionCodeStringConstants.PJcrMiscList,
        PJChangeRequestSourceType = CustomDescriptionCodeStringConstants.PJSourceType,
        PJCRORUrgency = CustomDescriptionCodeStringConstants.PJurgency,
        PJCORReason = CustomDescriptionCodeStringConstants.CNReason
    }
}
