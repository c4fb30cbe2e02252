using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IListRepository extends IRepository for use with List objects and added generic methods.
    /// </summary>
    public interface IListRepository<TListEntity, TPrimaryKey> : IRepository<TListEntity, TPrimaryKey>
        where TListEntity : IEntityBase<TPrimaryKey>
    {
        /// <summary>
        /// The key is a string even though the primary key type is generic, so callers must pass
        /// its text form.
        /// </summary>
        bool Exists(string key);

        /// <summary>
        /// Returns every list row with no limit, so large tables come back whole.
        /// </summary>
        IEnumerable<TListEntity> GetAllList();
    }
}
