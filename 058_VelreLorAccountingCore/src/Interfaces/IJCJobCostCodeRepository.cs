/*
 * Same shape as the job category contract: keyed Get and Remove, entity-based Initialize, Add and
 * Update, for JCJobCostCode records.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface IJCJobCostCodeRepository : IRepository
    {
        void Initialize(JCJobCostCode entity);

        JCJobCostCode Get(JCJobCostCodeKey key);

        void Add(JCJobCostCode entity);

        void Update(JCJobCostCode entity);

        void Remove(JCJobCostCodeKey key);
    }
}
