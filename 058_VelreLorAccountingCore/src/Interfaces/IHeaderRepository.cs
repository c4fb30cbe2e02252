/*
 * Generic keyless contract: Get reads the one record, Update writes it back.
 */
namespace VelreLor.AccountingCore.Interfaces
{
    public interface IHeaderRepository<TEntity> where TEntity : IEntityBase
    {
        TEntity Get();

        void Update(TEntity entity);
    }
}
