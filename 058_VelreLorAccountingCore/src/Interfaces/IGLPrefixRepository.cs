using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of GLPrefix records, as GLPrefixRepository implements it.
    /// </summary>
    public interface IGLPrefixRepository : IGLAccountSectionRepository<GLPrefix, GLPrefixList>
    {
    }
}
