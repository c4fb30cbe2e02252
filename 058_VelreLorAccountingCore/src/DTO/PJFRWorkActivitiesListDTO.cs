namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// A page of the work activities of one field report (FRID).
    /// </summary>
    public class PJFRWorkActivitiesListDTO : PJFRObservationListDTO
    {
    }
}
