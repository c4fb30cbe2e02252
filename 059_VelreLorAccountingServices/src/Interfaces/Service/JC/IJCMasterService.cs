using VelreLor.Accounting.Domain;

namespace VelreLor.AccountingServices.Interfaces.Service.JC
{
    /// <summary>
    /// The company's job cost settings that the validators read.
    /// </summary>
    public interface IJCMasterService
    {
        JCCategoryUsage CategoryUsage { get; }

        bool TrackingExtrasEnabled { get; }
    }
}
