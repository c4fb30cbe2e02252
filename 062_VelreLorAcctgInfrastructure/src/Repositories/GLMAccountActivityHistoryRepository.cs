/*
 * Stores per-account activity history rows as record 15 of "MASTER.GLM", keyed by Account and
 * Years_Ago. The base class supplies the single-row operations, and this class adds a bulk removal
 * for one account. That removal scans forward from the account's Years_Ago 0 key and deletes each
 * matching row through the inherited Remove.
 */
using System;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class GLMAccountActivityHistoryRepository : EnhancedRepositoryBase<GLMAccountActivityHistory, GLMAccountActivityHistoryKey>, IGLMAccountActivityHistoryRepository
    {
        private GLMAccountActivityHistoryDataMapper _dataMapper;

        protected override IEnhancedDataMapper EnhancedDataMapper => _dataMapper ?? (_dataMapper = new GLMAccountActivityHistoryDataMapper(GetFieldDef));

        protected override int RecordNum => 15;

        public GLMAccountActivityHistoryRepository()
        {
        }

        public GLMAccountActivityHistoryRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.GLM"));

        }

        public void RemoveAllForAccount(string accountKey)
        {
            if (_fileNum != 0)
            {
                // The scan starts at Years_Ago 0 for the given account, and FetchGE lands on the
                // first row at or after that key.
                var key = new GLMAccountActivityHistoryKey {Account = accountKey, Years_Ago = 0 };

                using (var record = new GenericRecord<GLMAccountActivityHistory>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new GLMAccountActivityHistory() { PrimaryKey = key }})
                {
                    // The loop stops at the first row whose Account differs, compared ignoring
                    // case, or when no further row is found.
                    for (var isRecordFound = record.FetchGE(0); isRecordFound && record.Data.Account.Equals(accountKey, StringComparison.CurrentCultureIgnoreCase); isRecordFound = record.FetchNext())
                    {
                        // Deletion goes through the inherited Remove, which works on its own
                        // record while this one keeps its position for FetchNext.
                        Remove(record.Data.PrimaryKey);
                        // The removed row's data is swapped for an empty entity before the next
                        // fetch fills it.
                        record.Data = new GLMAccountActivityHistory();
                    }
                }
            }
        }
    }
}
