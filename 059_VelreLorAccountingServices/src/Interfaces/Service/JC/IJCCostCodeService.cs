namespace VelreLor.AccountingServices.Interfaces.Service.JC
{
    /// <summary>
    /// Existence of a job's cost codes, with or without an extra.
    /// </summary>
    public interface IJCCostCodeService
    {
        bool Exists(string job, string costCode);

        bool Exists(string job, string extra, string costCode);
    }
}
