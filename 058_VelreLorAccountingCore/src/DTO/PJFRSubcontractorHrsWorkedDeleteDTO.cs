namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// Request to delete a subcontractor's hours-worked line of a field report (no caller reads a member of it yet).
    /// </summary>
    public class PJFRSubcontractorHrsWorkedDeleteDTO
    {
    }
}
