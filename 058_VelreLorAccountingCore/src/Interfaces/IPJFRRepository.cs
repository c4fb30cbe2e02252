/*
 * Generic repository contracts: the base opens a session on a data folder and file number and
 * handles add, read, update and remove by primary key; the derived one adds reads by parent record
 * key.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Key parameters are marked in, so they are only ever inputs.
    /// </summary>
    public interface IPJFRRepository<TEntity, in TPrimaryKey, in TParentRecordKey> : IPJFRRepository<TEntity, TPrimaryKey> where TEntity : IEntityBase<TPrimaryKey>
    {
        IEnumerable<TEntity> Get(TParentRecordKey parentRecordKey);

        IEnumerable<TEntity> Get(TParentRecordKey parentRecordKey, int take);
    }

    public interface IPJFRRepository<TEntity, in TPrimaryKey> where TEntity : IEntityBase<TPrimaryKey>
    {
        string QualifiedName { get; }

        void Add(TEntity entity);

        IEnumerable<TEntity> Get(bool takeAll, int take);

        TEntity Get(TPrimaryKey key);

        void Initialize(TEntity entity);

        void OpenSession(string dataFolder, int fileNum);

        void Remove(TPrimaryKey key);

        void Update(TEntity entity);
    }
}
