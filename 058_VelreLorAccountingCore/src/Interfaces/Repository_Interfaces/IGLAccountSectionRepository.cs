using System.Collections.Generic;

using VelreLor.AccountingCore.Interfaces.Utilities;

namespace VelreLor.AccountingCore.Interfaces.Repository_Interfaces
{
    /// <summary>
    /// The base interface specifies the major actions for a repository
    /// </summary>
    /// <typeparam name="TEntity">One of the GLXxxSectXx entities that pertains to an account's section</typeparam>
    /// <typeparam name="TListEntity">This would be the List entity for the GLXxxSectXx entities, GLAccountSectionList
    /// in all current MAS 500 use cases, GL Account Sections 05 - 16</typeparam>
    public interface IGLAccountSectionRepository<TEntity, TListEntity> : IRepository where TEntity : IEntityBase<string> where TListEntity : IEntityBase<string>
    {
        /// <summary>
        /// Generic over one GL section entity type and its list entity, both keyed by string.
        /// </summary>
        void Add(TEntity entity);
        IEnumerable<TEntity> GetAll();
        /// <summary>
        /// Returns the list entity type, not TEntity.
        /// </summary>
        IEnumerable<TListEntity> GetAllList();
        TEntity Get(string key);
        /// <summary>
        /// Use Exists to check for a key; unlike the generic IRepository, this interface offers
        /// that check.
        /// </summary>
        bool Exists(string key);
        void Initialize(TEntity entity);
        void Remove(string key);
        /// <summary>
        /// Same action set as IRepository, but the key type is always string.
        /// </summary>
        void Update(TEntity entity);
    }
}
