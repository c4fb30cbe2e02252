/*
 * Reads, inserts, deletes and lists standard revenue code list records, keyed by a string and
 * stored as record 2 of the file whose number the connection returns for "SYSTEM.EQS". Every call
 * builds a GenericRecord from the folder and file number that OpenSession stores, together with a
 * data mapper that is created once. With a file number of 0, Get returns null, Add and Remove do
 * nothing, and the list method returns an empty list.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System.Collections.Generic;
using AcctgInfra = VelreLor.AcctgInfrastructure.DataMappers;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class EQStandardRevenueCodeListRepository : RepositoryBase<EQStandardRevenueCodeList, string>, IEQStandardRevenueCodeListRepository
    {
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.EQStandardRevenueCodeListRepository";
        private const int RecordNum = 2;
        private AcctgInfra.EQStandardRevenueCodeListDataMapper _dataMapper;

        public EQStandardRevenueCodeListRepository() : base() { }

        public EQStandardRevenueCodeListRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("SYSTEM.EQS", 0));
        }

        public override string QualifiedName
        {
            get { return QName; }
        }

        /// <summary>
        /// Created on first access and reused for every later record on this instance.
        /// </summary>
        private AcctgInfra.EQStandardRevenueCodeListDataMapper DataMapper
        {
            get
            {
                return _dataMapper ?? (_dataMapper = new AcctgInfra.EQStandardRevenueCodeListDataMapper());
            }
        }

        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.Manual, "", "");
            _fileNum = fileNum;
        }

        /// <summary>
        /// Returns null when no file is open or no record matches the key; a found record is tagged
        /// with this repository's qualified name.
        /// </summary>
        public override EQStandardRevenueCodeList Get(string key)
        {
            if (_fileNum == 0) return null;

            GenericRecord<EQStandardRevenueCodeList> eqListRecord = new GenericRecord<EQStandardRevenueCodeList>(_fileNum, _dataFolder, RecordNum, DataMapper)
            { Data = new EQStandardRevenueCodeList() { PrimaryKey = key } };

            if (eqListRecord.FetchEQ(0, false))
            {
                eqListRecord.Data.RepositoryQualifiedName = QName;
                return eqListRecord.Data;
            }

            return null;
        }

        public override void Add(EQStandardRevenueCodeList entity)
        {

            if (_fileNum != 0)
            {
                GenericRecord<EQStandardRevenueCodeList> eqListRecord = new GenericRecord<EQStandardRevenueCodeList>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };

                // After the insert, the record is read back by the entity's key, and a
                // DataException is thrown if it can't be found.
                eqListRecord.Insert();
                if (!eqListRecord.FetchEQ(0, false)) { throw new System.Data.DataException("Data Conflict: EQStandardRevenueCodeList could not be added."); }
            }

        }

        public override void Remove(string key)
        {

            if (_fileNum != 0)
            {
                GenericRecord<EQStandardRevenueCodeList> eqListRecord = new GenericRecord<EQStandardRevenueCodeList>(_fileNum, _dataFolder, RecordNum, DataMapper)
                { Data = new EQStandardRevenueCodeList() { PrimaryKey = key } };

                // A key that matches no record leaves the file unchanged and raises no error.
                if (eqListRecord.FetchEQ(0, true))
                {
                    eqListRecord.Delete();
                }
            }
        }

        /// <summary>
        /// Unlike GetList in the equipment list repository, this returns an empty list instead of
        /// null when no file is open.
        /// </summary>
        public IEnumerable<EQStandardRevenueCodeList> GetAllEQStandardRevenueCodeList()
        {
            var records = new List<EQStandardRevenueCodeList>();

            if (_fileNum != 0)
            {
                GenericRecord<EQStandardRevenueCodeList> gcrec = new GenericRecord<EQStandardRevenueCodeList>(_fileNum, _dataFolder, RecordNum, DataMapper) {Data = new EQStandardRevenueCodeList()};
                // The loop runs while each fetch finds a record, and each found entity is replaced
                // before the next fetch so the stored instances stay separate.
                bool isLast = gcrec.FetchFirst(0, false);
                while (isLast)
                {
                    gcrec.Data.RepositoryQualifiedName = QName;
                    records.Add(gcrec.Data);
                    gcrec.Data = new EQStandardRevenueCodeList();

                    isLast = gcrec.FetchNext(0, false);
                }

            }
            return records;
        }
    }
}
