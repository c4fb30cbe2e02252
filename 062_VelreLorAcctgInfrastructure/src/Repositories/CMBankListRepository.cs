/*
 * Reads and writes CMBankList records in one data file, with each call building a new
 * GenericRecord from the data folder and file number stored by OpenSession. OpenSession must run
 * first, either directly or through the connection constructor. Until a nonzero file number is
 * set, every method does nothing: Get returns null, Add and Remove change nothing, and the list
 * comes back empty. Records that are read are stamped with this repository's qualified name.
 */
using System.Collections.Generic;
using System.Data;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class CMBankListRepository : RepositoryBase<CMBankList, string>, ICMBankListRepository
    {
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.CMBankListRepository";
        private const int RecordNum = 1;
        private const int KeyNum = 0;

        private CMBankListDataMapper _dataMapper;

        /// <summary>
        /// Leaves the file number unset, so OpenSession must be called before any read or write has
        /// an effect.
        /// </summary>
        public CMBankListRepository()
        {
        }

        public CMBankListRepository(IPervasiveConnect connection)
        {
            // Uses the file number the connection gives for "MASTER.CMM" and opens the session the
            // same way a direct OpenSession call does.
            this.OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.CMM"));
        }

        public override string QualifiedName
        {
            get { return QName; }
        }

        public CMBankListDataMapper DataMapper
        {
            // Created on first use and reused by every later call on this instance.
            get { return _dataMapper ?? (_dataMapper = new CMBankListDataMapper()); }
        }

        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.Auto, string.Empty, string.Empty);
            _fileNum = fileNum;
        }

        public override CMBankList Get(string key)
        {
            var retVal = default(CMBankList);

            if (_fileNum != 0)
            {
                var gr = new GenericRecord<CMBankList>(_fileNum, _dataFolder, RecordNum, DataMapper)
                         { Data = new CMBankList { PrimaryKey = key } };

                // Only a successful fetch returns the entity; a missing key yields null.
                if (gr.FetchEQ())
                {
                    gr.Data.RepositoryQualifiedName = QName;
                    retVal = gr.Data;
                }
            }

            return retVal;
        }

        public override void Add(CMBankList entity)
        {
            if (_fileNum != 0)
            {
                var gr = new GenericRecord<CMBankList>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
                gr.Insert();
                // Reads the record back by key after inserting, so an insert that cannot be found
                // afterwards is reported as a DataException instead of passing silently.
                if (!gr.FetchEQ(KeyNum, false))
                    throw new DataException("Data Conflict: CMBankList could not be added.");
            }
        }

        public override void Remove(string key)
        {
            if (_fileNum != 0)
            {
                var gr = new GenericRecord<CMBankList>(_fileNum, _dataFolder, RecordNum, DataMapper)
                         { Data = new CMBankList { PrimaryKey = key } };
                // A missing key is ignored, so removing the same key twice does not throw.
                if (gr.FetchEQ(KeyNum, true))
                    gr.Delete();
            }
        }

        public IEnumerable<CMBankList> GetAllCMBankList()
        {
            List<CMBankList> list = new List<CMBankList>();
            if (_fileNum != 0)
            {
                GenericRecord<CMBankList> gr = new GenericRecord<CMBankList>(_fileNum, _dataFolder, RecordNum, DataMapper);
                gr.Data = new CMBankList();
                bool ok = gr.FetchFirst();
                while (ok)
                {
                    gr.Data.RepositoryQualifiedName = QName;
                    list.Add(gr.Data);
                    // A new object is placed in the record before each FetchNext so the next read
                    // does not write into an entity already added to the list.
                    gr.Data = new CMBankList();
                    ok = gr.FetchNext();
                }
            }
            return list;
        }
    }
}
