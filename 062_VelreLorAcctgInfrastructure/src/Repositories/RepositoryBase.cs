using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Represents the RepositoryBase of type TEntity
    /// </summary>
    /// <typeparam name="TEntity">entity of type TEntity</typeparam>
    /// <typeparam name="TPrimaryKey">primarykey of type TPrimaryKey</typeparam>
    public abstract class RepositoryBase<TEntity, TPrimaryKey> : IRepository<TEntity,TPrimaryKey> where TEntity : IEntityBase<TPrimaryKey>, new()
    {
        /// <summary>
        /// Index of the primary key passed to the fetch calls of GenericRecord as the sort key.
        /// </summary>
        protected const int PRIMARY_KEY = 0;
        /// <summary>
        /// Set by derived repositories when a session is opened; this base class never assigns it.
        /// </summary>
        protected IVirtualDataFolder _dataFolder = null;
        /// <summary>
        /// Zero means no file is open, and derived repositories treat zero as "do nothing".
        /// </summary>
        protected int _fileNum = 0;

        #region IRepository<TEntity, TPrimaryKey> Members

        /// <summary>
        /// Gets the qualified name.
        /// </summary>
        /// <value>The qualified name.</value>
        public virtual string QualifiedName
        {
            // Used by the unit of work as the registration key, so two repositories with the same
            // name replace each other only when the derived class overrides this value.
            get { return GetType().FullName; }
        }

        /// <summary>
        /// Adds type TEntity
        /// </summary>
        /// <param name="entity"> Entity of TEntity</param>
        public virtual void Add(TEntity entity)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Gets type of TEntity
        /// </summary>
        /// <param name="key"> key of TPrimaryKey</param>
        /// <returns> the Entity TEntity</returns>
        public virtual TEntity Get(TPrimaryKey key)
        {
            throw new NotImplementedException();
        }

        public virtual IEnumerable<TEntity> GetAll()
        {
            throw new NotImplementedException();
        }

        public virtual IEnumerable<TEntity> GetAll(string[] properties)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Initializes the type TEntity
        /// </summary>
        /// <param name="entity"> Entity of type TEntity</param>
        public virtual void Initialize(TEntity entity)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        ///  Add the object of type TEntity to the database
        /// </summary>
        /// <param name="entity"> entity of type TEntity to add to the database</param>
        public void ObjectAdd(object entity)
        {
            // The cast throws InvalidCastException for an object of another type. A null reference
            // casts without error and is then skipped.
            var e = (TEntity)entity;

            if (e != null)
            {
                this.Add(e);
            }
        }

        /// <summary>
        /// Removes the object of type TEntity from the database
        /// </summary>
        /// <param name="entity"> entity of type TEntity to remove from the database</param>
        public void ObjectRemove(object entity)
        {
            // The entity is removed through its PrimaryKey, so the derived Remove sees only the
            // key and never the entity itself.
            var e = (TEntity)entity;

            if (e != null)
            {
                this.Remove(e.PrimaryKey);
            }
        }

        /// <summary>
        /// Used to update the object of type TEntity from the database
        /// </summary>
        /// <param name="entity"> entity of type TEntity to update</param>
        public void ObjectUpdate(object entity)
        {
            // Same cast rule as ObjectAdd: null is ignored and a wrong type throws.
            var e = (TEntity)entity;

            if (e != null)
            {
                this.Update(e);
            }
        }

        public virtual void OpenSession(string dataFolder, int fileNum)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Removes Entity of type TEntity, given primary Key of type TPrimaryKey
        /// </summary>
        /// <param name="key">primary key of type TPrimaryKey </param>
        public virtual void Remove(TPrimaryKey key)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// updates Entity of type TEntity
        /// </summary>
        /// <param name="entity"> Entity of type TEntity</param>
        public virtual void Update(TEntity entity)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Add's the Entity to the database and returns the Entity
        /// </summary>
        /// <param name="entity">Entity of type TEntity</param>
        /// <returns>TEntity</returns>
        public virtual TEntity AddWithReturn(TEntity entity)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <param name="r">The r.</param>
        /// <param name="take">The take.</param>
        /// <param name="skip">The skip.</param>
        /// <param name="sortDirection">The sort direction.</param>
        /// <param name="sortKey">The sort key.</param>
        /// <returns></returns>
        protected IEnumerable<TEntity> GetList(GenericRecord<TEntity> r, int? take, int skip, SortDirection sortDirection, int sortKey)
        {
            // The first and next fetch calls are chosen once here so that one paging loop serves
            // both sort directions.
            Func<int, bool, bool> fetchFirst;
            Func<int, bool, bool> fetchNext;

            // Descending order walks the index from its last key backwards. Any other value walks
            // it forwards.
            if (sortDirection == SortDirection.Descending)
            {
                fetchFirst = r.FetchLast;
                fetchNext = r.FetchPrevious;
            }
            else
            {
                fetchFirst = r.FetchFirst;
                fetchNext = r.FetchNext;
            }

            // With a stop filter that never fires and a where filter that always matches, the
            // result is plain paging over the whole index.
            return GetList(r, fetchFirst, fetchNext, take, skip, sortKey, _ => false, _ => true);
        }

        /// <summary>
        /// Provides a list through iteratating over the data source lazily .. yield.
        /// </summary>
        /// <param name="r">The r.</param>
        /// <param name="fetchFirst">The fetch first.</param>
        /// <param name="fetchNext">The fetch next.</param>
        /// <param name="take">How many to take from the returned list.</param>
        /// <param name="skip">How many to skip before returning the list.</param>
        /// <param name="sortKey">The sort key.</param>
        /// <param name="stop">The stop.</param>
        /// <param name="where">The where.</param>
        /// <returns></returns>
        protected IEnumerable<TEntity> GetList(GenericRecord<TEntity> r, Func<int, bool, bool> fetchFirst, Func<int, bool, bool> fetchNext, int? take, int skip, int sortKey, Predicate<TEntity> stop, Predicate<TEntity> where)
        {
            // The sequence is lazy. Nothing is fetched until enumeration starts, and each
            // enumeration starts from the first record again.
            bool nav = fetchFirst(sortKey, false) && !stop(r.Data);

            // Each fetch needs a fresh TEntity, because every yielded entity is a separate object
            // that callers may keep after the record moves on.
            void FetchNextMatch()
            {
                do
                {
                    r.Data = new TEntity();
                    // Stop is checked before where, so a record that hits stop ends the list even
                    // when it would also match.
                    nav = fetchNext(sortKey, false) && !stop(r.Data);
                } while (nav && !where(r.Data));
            }

            // The first record is filtered the same way as every later one. Without this step a
            // non-matching first record would still be returned.
            if (nav && !where(r.Data))
                FetchNextMatch();

            // Skip counts matching records only. For example, with skip 2 and take 3 the list
            // yields the third, fourth and fifth matches.
            while (nav && skip-- > 0)
                FetchNextMatch();

            // Take null means no limit. Take 0 yields nothing, although the first record has
            // already been fetched.
            while (nav)
            {
                if (take == null)
                    yield return r.Data;
                else if (take-- > 0)
                    yield return r.Data;
                else
                    yield break;

                // After take runs out, the loop ends at the check above without making one more
                // fetch.
                FetchNextMatch();
            }
        }

        #endregion

    }
}
