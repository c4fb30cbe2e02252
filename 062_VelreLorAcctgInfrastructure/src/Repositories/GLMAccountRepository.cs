/*
 * Maps general-ledger accounts to record 1 of "MASTER.GLM", keyed by a string account key. Custom
 * fields are kept as record 9, found by a key that pairs the field "UDACCT" with the account key.
 * The enhanced base class does the reading and writing.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class GLMAccountRepository : EnhancedRepositoryBase<GLMAccount, string>, IGLMAccountRepository
    {
        private GLMAccountDataMapper _dataMapper;

        protected override IEnhancedDataMapper EnhancedDataMapper => _dataMapper ?? (_dataMapper = new GLMAccountDataMapper(GetFieldDef));

        protected override int CustomFieldsRecordNum => 9;

        protected override IDictionary<string, object> GenerateCustomFieldKey(string primaryKey)
        {
            // For example, account key "1000" produces the custom-field key {"UDACCT": "1000"}.
            return new Dictionary<string, object>{{"UDACCT", primaryKey}};
        }

        protected override int RecordNum => 1;

        public GLMAccountRepository()
        {
        }

        public GLMAccountRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.GLM"));
        }
    }
}
