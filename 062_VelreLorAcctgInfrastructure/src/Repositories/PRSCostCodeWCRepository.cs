/*
 * Repository for PRSCostCodeWC rows in record type 15 of the "SYSTEM.PRS" file, built on
 * EnhancedRepositoryBase, which receives the record number and data mapper through overrides. Its
 * one added query finds the cost-code range row that covers a given code within a group.
 */
namespace VelreLor.AcctgInfrastructure.Repositories
{
    using VelreLor.AccountingCore.Interfaces;
    using System;

    public class PRSCostCodeWCRepository : EnhancedRepositoryBase<VelreLor.AccountingCore.Entities.PRSCostCodeWC, VelreLor.AccountingCore.Entities.PRSCostCodeWCKey>, VelreLor.AccountingCore.Interfaces.IPRSCostCodeWCRepository
    {
        private VelreLor.AcctgInfrastructure.DataMappers.PRSCostCodeWCDataMapper _dataMapper;

        protected override Sage.Data.CRE.IEnhancedDataMapper EnhancedDataMapper
        {
            get
            {
                // Created on first access with GetFieldDef as a delegate, and reused afterwards.
                return this._dataMapper ?? (this._dataMapper = new VelreLor.AcctgInfrastructure.DataMappers.PRSCostCodeWCDataMapper(GetFieldDef));
            }
        }

        protected override int RecordNum => 15;

        public PRSCostCodeWCRepository() : base()
        {
        }

        public PRSCostCodeWCRepository(IPervasiveConnect connection)
        {
            this.OpenSession(connection.dataFolder, connection.GetFileNum("SYSTEM.PRS", 0));
        }

        public PRSCostCodeWCRepository(IPervasiveConnect connect, Sage.Data.CRE.Transactional.IVirtualDataFolder dataFolder)
        {
            if (connect == null)
            {
                throw new System.ArgumentNullException("connect");
            }
            _fileNum = connect.GetFileNum("SYSTEM.PRS", 0);
            _dataFolder = (dataFolder ?? throw new System.ArgumentNullException("dataFolder"));
        }

        public VelreLor.AccountingCore.Entities.PRSCostCodeWC GetCostCodeWCRange(VelreLor.AccountingCore.Entities.PRSCostCodeWCKey key)
        {
            if (_fileNum == 0)
            {
                throw new System.NotImplementedException();
            }
            VelreLor.AccountingCore.Entities.PRSCostCodeWC result = null;
            Sage.Data.CRE.Transactional.GenericRecord<VelreLor.AccountingCore.Entities.PRSCostCodeWC> record = new Sage.Data.CRE.Transactional.GenericRecord<VelreLor.AccountingCore.Entities.PRSCostCodeWC>(_fileNum, _dataFolder, RecordNum, this.DataMapper) { Data = new VelreLor.AccountingCore.Entities.PRSCostCodeWC { PrimaryKey = key } };
            // FetchGT positions past the key and FetchPrevious steps back to the nearest row at or
            // before it; when no row lies past the key, FetchLast takes the final row instead. If
            // the key comes before every row, the step back fails and null is returned.
            bool isOk = record.FetchGT(0);
            if (isOk)
            {
                isOk = record.FetchPrevious(0);
            }
            else
            {
                isOk = record.FetchLast(0);
            }
            if (isOk)
            {
                // Accepts the candidate only if its Group equals the key's and key.Low_Cost_Code
                // lies between the row's Low_Cost_Code and High_Cost_Code inclusive, compared as
                // strings, case-insensitively, under the current culture. For example, key code
                // "250" falls within a row spanning "200" to "299", while "350" does not and gives
                // null.
                if (record.Data.Group.Equals(key.Group) &&
                    string.Compare(key.Low_Cost_Code, record.Data.Low_Cost_Code, StringComparison.CurrentCultureIgnoreCase) >= 0 &&
                    string.Compare(key.Low_Cost_Code, record.Data.High_Cost_Code, StringComparison.CurrentCultureIgnoreCase) <= 0)
                {
                    result = record.Data;
                }
            }
            return result;
        }
    }
}
