using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of PRSSTPCompany records, as PRSSTPCompanyRepository implements it.
    /// </summary>
    public interface IPRSSTPCompanyRepository : IEnhancedRepository<PRSSTPCompany, PRSSTPCompanyKey>
    {
    }
}
