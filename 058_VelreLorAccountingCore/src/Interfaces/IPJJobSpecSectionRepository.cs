/*
 * Spec-section repository contract adding a read by key together with a take count.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface IPJJobSpecSectionRepository : IRepository<PJJobSpecSection, PJJobSpecSectionKey>
    {
        IEnumerable<PJJobSpecSection> Get(PJJobSpecSectionKey key, int take);
    }
}
