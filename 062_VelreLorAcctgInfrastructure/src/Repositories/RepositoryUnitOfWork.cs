using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE.Transactional;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Represents the RepositoryUnitOfWork
    /// </summary>
    public class RepositoryUnitOfWork : IRepositoryUnitOfWork
    {
        /// <summary>
        /// Keyed by QualifiedName, which must equal each entity's RepositoryQualifiedName for Save
        /// to find the repository.
        /// </summary>
        private Dictionary<string, IRepository> _repositories = new Dictionary<string, IRepository>();
        private DataFolder _dataFolder = null;
        private bool _transactionAlreadyStarted = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="RepositoryUnitOfWork"/> class.
        /// </summary>
        /// <param name="dataFolder">The data folder.</param>
        public RepositoryUnitOfWork(string dataFolder)
        {
            // A single data folder serves all transactions made by this unit of work.
            _dataFolder = new DataFolder(dataFolder, CursorMode.CURSOR_EXC_KEY, "", "");
        }
        #region IRepositoryUnitOfwork improvements

        /// <summary>
        /// Registers the repository.
        /// </summary>
        /// <param name="repository">The repository.</param>
        public void RegisterRepository(IRepository repository)
        {
            // Registering a second repository under an existing name is ignored, so the first one
            // registered stays in use.
            if (!_repositories.ContainsKey(repository.QualifiedName))
            {
                _repositories.Add(repository.QualifiedName, repository);
            }
        }

        /// <summary>
        /// Uns the register repository.
        /// </summary>
        /// <param name="repository">The repository.</param>
        public void UnRegisterRepository(IRepository repository)
        {
            if (_repositories.ContainsKey(repository.QualifiedName))
            {
                _repositories.Remove(repository.QualifiedName);
            }
        }

        /// <summary>
        /// Saves the specified entities.
        /// </summary>
        /// <param name="entities">The entities.</param>
        public void Save(List<IEntityBase> entities)
        {
            // Only entities that were actually written have their state accepted after the commit.
            List<IEntityBase> applied = new List<IEntityBase>();

            XioTransaction trx = null;
            // Reset on every call, because each save decides for itself whether it owns the
            // transaction.
            _transactionAlreadyStarted = false;
            try
            {
                trx = new Sage.Data.CRE.Transactional.XioTransaction(XioTransaction.XIO_SERIALIZABLE, _dataFolder);
            }
            catch (Exception)
            {
                // A failure to start a transaction is read as joining an outer one only when the
                // engine has one running for the group; the outer owner then commits or rolls back,
                // not this method. Any other failure is thrown, so nothing is written unprotected.
                if (!XioTransaction.InTransaction(XioTransaction.XIO_SERIALIZABLE))
                    throw;
                _transactionAlreadyStarted = true;
                //transaction already in progress
            }

            try
            {
                // Removals run before adds and updates, so a key that is removed and added again
                // in the same batch does not collide.
                foreach (IEntityBase entity in entities.Where(e => e.EditedState == EditedState.Removed))
                {
                    // The indexer throws KeyNotFoundException for an unregistered name, so the
                    // null check below only covers a null registered value.
                    IRepository repository = _repositories[entity.RepositoryQualifiedName];
                    if (repository != null)
                    {
                        repository.ObjectRemove(entity);
                        applied.Add(entity);
                    }
                }

                foreach (IEntityBase entity in entities.Where(e => e.EditedState == EditedState.Added || e.EditedState == EditedState.Updated))
                {
                    IRepository repository = _repositories[entity.RepositoryQualifiedName];
                    if (repository != null)
                    {
                        if (entity.EditedState == EditedState.Added)
                        {
                            repository.ObjectAdd(entity);
                            applied.Add(entity);
                        }
                        else if (entity.EditedState == EditedState.Updated)
                        {
                            repository.ObjectUpdate(entity);
                            applied.Add(entity);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Rollback happens only when this call started the transaction. The exception is
                // then thrown again unchanged.
                if (!_transactionAlreadyStarted && trx != null)
                {
                    trx.Rollback();
                }

                throw;
            }

            if (!_transactionAlreadyStarted && trx != null)
            {
                trx.Commit();
            }

            //accept changes of the applied entities & make them no longer dirty
            foreach (IEntityBase entity in applied)
            {
                // Removed entities are taken out of the caller's list and marked Detached, so a
                // later save does not remove them a second time.
                if (entity.EditedState == EditedState.Removed)
                {
                    entities.Remove(entity);
                    entity.EditedState = EditedState.Detached;
                }
                else if (entity.EditedState == EditedState.Updated || entity.EditedState == EditedState.Added)
                {
                    entity.AcceptChanges();
                }
            }
        }
        #endregion
    }
}
