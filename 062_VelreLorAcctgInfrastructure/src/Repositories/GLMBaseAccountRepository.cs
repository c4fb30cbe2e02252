/*
 * Maps base accounts to record 6 of "MASTER.GLM", keyed by a string. Custom fields live in record
 * 13 and are located by "UDBASE" set to that same key. The enhanced base class handles storage.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class GLMBaseAccountRepository : EnhancedRepositoryBase<GLMBaseAccount, string>, IGLMBaseAccountRepository
    {
        private GLMBaseAccountDataMapper _dataMapper;

        protected override IEnhancedDataMapper EnhancedDataMapper => _dataMapper ?? (_dataMapper = new GLMBaseAccountDataMapper(GetFieldDef));

        protected override int RecordNum => 6;

        protected override int CustomFieldsRecordNum => 13;

        protected override IDictionary<string, object> GenerateCustomFieldKey(string primaryKey)
        {
            // For example, base key "4000" produces the custom-field key {"UDBASE": "4000"}.
            return new Dictionary<string, object> { { "UDBASE", primaryKey } };
        }

        public GLMBaseAccountRepository()
        {
        }

        public GLMBaseAccountRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.GLM"));
        }
    }
}
