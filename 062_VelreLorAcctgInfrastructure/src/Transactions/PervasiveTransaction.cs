using System;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Transactions
{
    /// <summary>
    /// Wraps a read-only XioTransaction over a data folder opened with dirty-read cursors.
    /// </summary>
    public class PervasiveTransaction : IPervasiveTransaction, IDisposable
    {
        private readonly bool _isTransactionStarted;
        private readonly XioTransaction _transaction;

        #region Constructors - Constructors

        public PervasiveTransaction()
        {
            try
            {
                var dataFolder = new DataFolder(CRESessionFactory.GetCRESession().CompanyDataFolder,
                                                        CursorMode.tsCMDirtyReads,
                                                        string.Empty,
                                                        string.Empty);
                _transaction = new XioTransaction((short)XioTransactionMode.tsxmReadOnly, dataFolder);
                // This is set only once the transaction exists. If status 19 is swallowed, the
                // flag stays false and _transaction stays null, so Commit and Rollback do nothing.
                _isTransactionStarted = true;
            }
            catch (TSMarshalDataException exception)
            {
                // CE and later: If the table is a Btrieve table that is empty, Marshal throws an exception with a status 19. Btrieve is no longer used.
                // So we are not trying to track down issues as this is not helpful. We are making sure this exception is gone.
                if (!exception.GetErrorCode().Equals(tsErrorCodes.tsErrNone) || !exception.GetStatusCode().Equals(19))
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Same as the default constructor, but it opens the named data folder instead of the
        /// session's company data folder.
        /// </summary>
        public PervasiveTransaction(string dataFolderName)
        {
            try
            {
                var dataFolder = new DataFolder(dataFolderName,
                                                        CursorMode.tsCMDirtyReads,
                                                        string.Empty,
                                                        string.Empty);
                _transaction = new XioTransaction((short)XioTransactionMode.tsxmReadOnly, dataFolder);
                _isTransactionStarted = true;
            }
            catch (TSMarshalDataException exception)
            {
                // CE and later: If the table is a Btrieve table that is empty, Marshal throws an exception with a status 19. Btrieve is no longer used.
                // So we are not trying to track down issues as this is not helpful. We are making sure this exception is gone.
                if (!exception.GetErrorCode().Equals(tsErrorCodes.tsErrNone) || !exception.GetStatusCode().Equals(19))
                {
                    throw;
                }
            }
        }

        #endregion

        #region Methods - (Commit, Rollback, Dispose)

        public void Commit()
        {
            if (_isTransactionStarted)
            {
                // The null-conditional covers the case where the constructor swallowed the
                // status-19 exception.
                _transaction?.Commit();
            }
        }

        private void Rollback()
        {
            if (_isTransactionStarted)
            {
                _transaction?.Rollback();
            }
        }

        #endregion

        public void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            // Dispose rolls back only when the transaction's mode is NoLock. In any other mode it
            // does nothing, so commits are never undone here.
            if (_transaction != null)
            {
                if (_transaction.Mode.Equals(TransactionMode.tsTransModeNoLock))
                {
                    Rollback();
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}
