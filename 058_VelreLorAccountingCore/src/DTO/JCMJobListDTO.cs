namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// Request for the job address list.
    /// </summary>
    public class JCMJobListDTO
    {
    }
}
