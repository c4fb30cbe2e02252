/*
 * Keyed Get and Remove plus Add and Update for JCJobExtra; no Initialize is declared here.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface IJCJobExtraRepository : IRepository
    {
        JCJobExtra Get(JCJobExtraKey key);

        void Update(JCJobExtra extra);

        void Add(JCJobExtra extra);

        void Remove(JCJobExtraKey key);
    }
}
