/*
 * Provides read-only access to invoice format records: Get looks one up by primary key, and GetAll
 * lists every record in key 0 order. Both build a GenericRecord from the folder and file number
 * saved by OpenSession. While that file number is 0 they do nothing and return null or an empty
 * list. Every entity returned is tagged with this repository's qualified name.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class BLInvoiceFormatRepository : RepositoryBase<BLInvoiceFormat, BLInvoiceFormatKey>, IBLInvoiceFormatRepository
    {
        const string _qualifiedName = "VelreLor.AcctgInfrastructure.Repositories.BLInvoiceFormatRepository";
        BLInvoiceFormatDataMapper _dataMapper = null;

        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }
        public override BLInvoiceFormat Get(BLInvoiceFormatKey key)
        {
            if (_fileNum != 0)
            {
                // The search entity holds only the key; when FetchEQ on key 0 matches, its other
                // fields are loaded.
                GenericRecord<BLInvoiceFormat> theRecord = new GenericRecord<BLInvoiceFormat>(_fileNum, _dataFolder, 8, this.DataMapper) { Data = new BLInvoiceFormat { PrimaryKey = key } };

                if (theRecord.FetchEQ(0))
                {
                    theRecord.Data.RepositoryQualifiedName = _qualifiedName;
                    return theRecord.Data;
                }

            }

            return null;

        }


        public override string QualifiedName
        {
            get { return _qualifiedName; }
        }

        /// <summary>
        /// One mapper is created on first use and reused by every record this instance builds.
        /// </summary>
        private BLInvoiceFormatDataMapper DataMapper
        {
            get
            {
                if (_dataMapper == null)
                {
                    _dataMapper = new BLInvoiceFormatDataMapper();
                }
                return _dataMapper;
            }
        }

        public override IEnumerable<BLInvoiceFormat> GetAll()
        {
            return _GetAll(0);
        }

        /// <summary>
        /// Starts at the first record in the given key's order and reads forward until FetchNext
        /// fails, so the list follows that key's sort order. A fresh entity before each read keeps
        /// list entries from being overwritten.
        /// </summary>
        private IEnumerable<BLInvoiceFormat> _GetAll(int keyNum)
        {
            List<BLInvoiceFormat> list = new List<BLInvoiceFormat>();

            if (_fileNum != 0)
            {
                GenericRecord<BLInvoiceFormat> theRecord = new GenericRecord<BLInvoiceFormat>(_fileNum, _dataFolder, 8, this.DataMapper) { Data = new BLInvoiceFormat() };
                bool found = theRecord.FetchFirst(keyNum);

                while (found)
                {
                    theRecord.Data.RepositoryQualifiedName = _qualifiedName;
                    list.Add(theRecord.Data);
                    theRecord.Data = new BLInvoiceFormat();
                    found = theRecord.FetchNext(keyNum);
                }
            }

            return list;
        }
    }
}
