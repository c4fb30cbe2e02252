namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// Request for the extras of a job.
    /// </summary>
    public class JCMExtraListDTO
    {
    }
}
