/*
 * Keyed Get and Remove plus entity-based Initialize, Add and Update for JCJobCategory records, all
 * on the non-generic IRepository.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface IJCJobCategoryRepository : IRepository
    {
        void Initialize(JCJobCategory entity);

        JCJobCategory Get(JCJobCategoryKey key);

        void Add(JCJobCategory entity);

        void Update(JCJobCategory entity);

        void Remove(JCJobCategoryKey key);
    }
}
