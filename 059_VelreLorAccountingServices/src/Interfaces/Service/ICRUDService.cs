using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Service
{
    /// <summary>
    /// Create, read, update and delete of one entity type by its key.
    /// </summary>
    public interface ICRUDService<TEntity, TKey>
    {
        void Add(TEntity entity);

        TEntity Get(TKey key);

        IEnumerable<TEntity> GetList();

        void Remove(TKey key);

        void Update(TEntity entity);
    }
}
