using System.Collections.Generic;

using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// The base interface specifies the major actions for a repository
    /// </summary>
    /// <typeparam name="TEntity"></typeparam>
    /// <typeparam name="TPrimaryKey"></typeparam>
    public interface IRepository<TEntity, in TPrimaryKey> : IRepository where TEntity : IEntityBase<TPrimaryKey>
    {
        /// <summary>
        /// TPrimaryKey is contravariant, so a repository taking a base key type also serves keys of
        /// a derived type.
        /// </summary>
        void Add(TEntity entity);
        IEnumerable<TEntity> GetAll();
        TEntity Get(TPrimaryKey key);
        /// <summary>
        /// Fills a new entity with starting values; it does not store it, so Add is still needed.
        /// </summary>
        void Initialize(TEntity entity);
        /// <summary>
        /// Removes by key, while Add and Update take the whole entity.
        /// </summary>
        void Remove(TPrimaryKey key);
        void Update(TEntity entity);
    }
}
